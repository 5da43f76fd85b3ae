using System;
using System.Security;
using System.Security.Permissions;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;

namespace quavono
{
    // ******************************************************************************
    // ObjectPersistence

    /// <summary>
    /// Writes and reads objects to and from a file.
    /// </summary>
    /// <remarks>
    /// Only objects with the <see cref="SerializableAttribute"/> are
    /// persistable. Read() and Write() have overrides for using stream objects instead
    /// of file names.
    /// </remarks>
    public sealed class ObjectPersistence
    {

        // ==============================================================================
        // Fields

        /// <summary>
        /// The type of <see cref="SerializationBinder"/> instantiated and assigned to the
        /// formatter when objects are read.
        /// </summary>
        public static Type SerializationBinderClass = typeof(WeakNameSerializationBinder);

        // ==============================================================================
        // Creators

        private ObjectPersistence()
        {
            // No work
        }



        // ==============================================================================
        // Methods

        // --------------------------------------------------------------------------
        /// <summary>
        /// Instantiates the appropriate type of <see cref="IFormatter"/> 
        /// specified by <paramref name="aFormat"/>.
        /// </summary>
        private static IFormatter CreateFormatter(PersistenceFormat aFormat)
        {
            // Each call builds a new formatter, so no formatter state is carried from one Read or
            // Write to the next.
            switch (aFormat)
            {
                case (PersistenceFormat.Soap):
                    return new SoapFormatter();

                case (PersistenceFormat.Binary):
                    return new BinaryFormatter();

                case (PersistenceFormat.PlainText):
                    return new PlainTextFormatter();

                // Any value outside the three listed formats, such as an integer cast to the enum,
                // throws here instead of returning null.
                default:
                    throw new Exception("Unknown persistance format.");
            }
        } // CreateFormatter

        // --------------------------------------------------------------------------
        /// <summary>
        /// Returns whether or not the type of the provided object is marked with
        /// <see cref="SerializableAttribute"/>.
        /// </summary>
        public static bool IsSerializable(object aObject)
        {
            // Checks the Serializable metadata flag of the runtime type, not the declared type.
            // The argument must not be null, because GetType() is called on it.
            TypeAttributes aTypeAttributes = aObject.GetType().Attributes;
            return ((aTypeAttributes & TypeAttributes.Serializable) 
                == TypeAttributes.Serializable);
        } // IsSerializable

        // --------------------------------------------------------------------------
        /// <summary>
        /// Instantiates and initializes an object of the type stored in the file specified
        /// by <paramref name="aFileName"/>.
        /// </summary>
        public static object Read(string aFileName, PersistenceFormat aFormat)
        {
            object aObject = null;
            // Only the empty string is rejected here. Any other name, including null, is passed
            // straight to the FileStream constructor.
            if (aFileName == "")
            {
                throw new FileLoadException("FileName not specified.");
            }

            // FileMode.Open requires the file to exist. The finally block closes the stream even
            // when deserialization throws.
            FileStream aFileStream = new FileStream(
                aFileName, FileMode.Open, FileAccess.Read);
            try
            {
                aObject = Read(aFileStream, aFormat);
            }
            finally
            {
                aFileStream.Close();
            }
            return aObject;
        } // Read

        // ------------------------------------------------------------------------------
        /// <summary>
        /// Instantiates and initializes an object of the type stored in the file specified
        /// by <paramref name="aStream"/>.
        /// </summary>
        public static object Read(Stream aStream, PersistenceFormat aFormat)
        {
            object aObject = null;
            IFormatter aFormatter = CreateFormatter(aFormat);
            // Setting SerializationBinderClass to null leaves the formatter's default binder in
            // place. Otherwise the type must have a public parameterless constructor and derive
            // from SerializationBinder, or creating it or casting it throws.
            if (SerializationBinderClass != null)
            {
                aFormatter.Binder = (SerializationBinder)Activator.CreateInstance(
                    SerializationBinderClass);
            }
            // An empty stream yields null instead of a formatter exception. Reading Length
            // requires a stream that supports seeking.
            if (aStream.Length > 0)
            {
                aObject = aFormatter.Deserialize(aStream);
            }
            return aObject;
        } // Read

        // --------------------------------------------------------------------------
        /// <summary>
        /// Serializes the passed object, <paramref name="aObject"/>, into the file 
        /// specified by <paramref name="aFileName"/>.
        /// </summary>
        public static void Write(object aObject, string aFileName, PersistenceFormat aFormat)
        {
            if (aFileName == "")
            {
                throw new FileLoadException("FileName not specified.");
            }

            // FileMode.Create truncates an existing file before serializing. If serialization
            // fails, the file keeps only what was written before the failure.
            FileStream aFileStream = new FileStream(aFileName, FileMode.Create);
            try
            {
                Write(aObject, aFileStream, aFormat);
            }
            finally
            {
                aFileStream.Close();
            }
        }

        // ------------------------------------------------------------------------------
        /// <summary>
        /// Serializes the passed object, <paramref name="aObject"/>, into the passed stream,
        /// <paramref name="aStream"/>.
        /// </summary>
        public static void Write(object aObject, Stream aStream, PersistenceFormat aFormat)
        {
            // No binder is assigned when writing; SerializationBinderClass is used only by Read.
            IFormatter aFormatter = CreateFormatter(aFormat);
            aFormatter.Serialize(aStream, aObject);
        }

    } // class

} // namespace
