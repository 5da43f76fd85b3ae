/*
 * Writes a Measurement to a temp file with BinaryFormatter under rewritten type names, and checks
 * that ObjectPersistence.Read still reads it back.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace quavono.Tests
{
	public class PersistenceTests
	{
		// Writes the toolkit's types under the names an older build gave them.
		private class LegacyNames : SerializationBinder
		{
			/// <summary>
			/// For types from Measurement's assembly, the leading "quavono" of the full name is
			/// replaced, so a type named quavono.Micron would be written as quavono.QA.Micron.
			/// Other types keep both out values null, leaving the formatter's default names.
			/// </summary>
			public override void BindToName(Type aType, out string aAssemblyName, out string aTypeName)
			{
				aAssemblyName = null;
				aTypeName = null;
				if (aType.Assembly == typeof(Measurement).Assembly)
				{
					aAssemblyName = "quavono.QA, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
					aTypeName = "quavono.QA" + aType.FullName.Substring("quavono".Length);
				}
			}

			public override Type BindToType(string aAssemblyName, string aTypeName)
			{
				// Only writing is customised.
				return null;
			}
		}

		[Fact]
		public void BinaryFileSavedUnderLegacyNamesReadsBack()
		{
			string lFileName = Path.GetTempFileName();
			try
			{
				using (FileStream lStream = new FileStream(lFileName, FileMode.Create))
					new BinaryFormatter { Binder = new LegacyNames() }.Serialize(lStream, Measurement.OneInch);
				// The rewritten name is searched for as text in the binary file.
				Assert.Contains("quavono.QA.Micron", File.ReadAllText(lFileName));

				Measurement lRead = (Measurement)ObjectPersistence.Read(lFileName, PersistenceFormat.Binary);
				// One inch is 25,400 microns.
				Assert.Equal(25400, lRead.InMicrons);
			}
			finally
			{
				File.Delete(lFileName);
			}
		}
	}
}
