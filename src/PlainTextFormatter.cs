/*
 * Writes an object graph to a stream as indented text by walking it recursively. Serialize sets up
 * the writer, clears the indent and creates a fresh ObjectIDGenerator, then hands the root to
 * WriteObject. WriteObject writes strings inline. It handles ISerializable objects through their
 * GetObjectData entries, enumerables item by item, and other serializable types field by field,
 * recursing into values that are not primitives. StartWritingObject and EndWritingObject write the
 * type header and braces, and they grow and shrink the shared indent by two spaces, so each start
 * must be matched by one end.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Reflection;
using System.Security;
using System.Collections;

namespace quavono
{


    // ******************************************************************************
    // PlainTextFormatter

    /// <summary>
    /// Writes an object graph to a stream as indented plain text. Deserialization is
    /// not supported.
    /// </summary>
    public class PlainTextFormatter : Formatter
    {

        // ==============================================================================
        // Fields

        private StreamWriter _Writer;
        /// <summary>
        /// Current indentation prefix; each nesting level adds two spaces, so a depth of 2 is four
        /// spaces.
        /// </summary>
        private string _Tabs;
        private SerializationBinder _Binder;
        private StreamingContext _Context;
        private ISurrogateSelector _ISurrogateSelector;



        // ==============================================================================
        // Methods

        public override object Deserialize(Stream serializationStream)
        {
            return null;
        }

        public override void Serialize(Stream serializationStream, object graph)
        {
            // The writer is only flushed, never closed, so the caller's stream stays open;
            // ObjectPersistence.Write closes its file stream itself.
            _Writer = new StreamWriter(serializationStream);
            _Tabs = "";
            // A new generator per call means objects written by an earlier Serialize call are
            // written again in full.
            m_idGenerator = new ObjectIDGenerator();
            try
            {
                WriteObject("", graph);
            }
            catch (SecurityException aSecurityException)
            {
                // A SecurityException ends the walk early and is only reported on the console;
                // lines already written stay in the stream and the finally block still flushes
                // them.
                Console.WriteLine("SecurityException : " + aSecurityException.Message);
            }
            finally
            {
                _Writer.Flush();
            }
        }



        // ==============================================================================
        // Members

        private void WriteObject(string aName, object aObject)
        {
            // A null value writes nothing, not even its name.
            if (aObject == null)
            {
                return; 
            }

            // Strings are handled before the ID check, so the same string instance referenced
            // twice is printed both times.
            if (aObject is string)
            {
                _Writer.WriteLine(_Tabs + (aName.Length > 0 ? aName + " = " : "") + aObject);
                return;
            }

            bool hasToBeSerialized;
            // GetId reports true only for the first sighting of a reference. A repeat reference
            // writes nothing at all, which also keeps cycles from recursing forever. Boxed value
            // types are new objects on each boxing, so they are always written.
            m_idGenerator.GetId(aObject, out hasToBeSerialized);
            if (!hasToBeSerialized)
            {
                return;
            }

            // The order of these checks matters: a type that is both ISerializable and IEnumerable
            // is written from its GetObjectData entries, not from its items.
            if (aObject is ISerializable)
            {
                StartWritingObject(aName, aObject);

                SerializationInfo info = new SerializationInfo(aObject.GetType(), 
                    new FormatterConverter());
                // A default StreamingContext is passed here, not the formatter's Context property.
                StreamingContext context = new StreamingContext();
                ISerializable serializable = (ISerializable)aObject;
                serializable.GetObjectData(info, context);

                SerializationInfoEnumerator e = info.GetEnumerator();
                while (e.MoveNext())
                {
                    SerializationEntry se = e.Current;
                    // Primitives and strings print as "name = value" on one line; any other entry
                    // recurses with its entry name as the label.
                    if (se.ObjectType.IsPrimitive || se.ObjectType.Name == "String")
                    {
                        _Writer.WriteLine(_Tabs + string.Format("{0} = {1}", 
                            se.Name, se.Value));
                    }
                    else
                    {
                        WriteObject(se.Name, se.Value);
                    }
                }
                EndWritingObject();

            }
            else if (aObject is IEnumerable)
            {
                StartWritingObject(aName, aObject);

                IEnumerator aEnumerator = ((IEnumerable)aObject).GetEnumerator();
                while (aEnumerator.MoveNext())
                {
                    // Items get an empty name, so each one is printed without a "name = " prefix.
                    WriteObject("", aEnumerator.Current);
                }

                EndWritingObject();
            }
            else if (aObject.GetType().IsSerializable)
            {
                StartWritingObject(aName, aObject);

                // GetSerializableMembers leaves out NonSerialized fields, and only field members
                // are written.
                MemberInfo[] Members = FormatterServices.GetSerializableMembers(
                    aObject.GetType());
                foreach (MemberInfo Member in Members)
                {
                    if (Member.MemberType == MemberTypes.Field)
                    {
                        FieldInfo aFieldInfo = (FieldInfo)Member;
                        // The test uses the declared field type, so a field declared as object is
                        // routed to WriteObject even when it holds a primitive.
                        if (aFieldInfo.FieldType.IsPrimitive 
                            || aFieldInfo.FieldType.Name == "String")
                        {
                            _Writer.WriteLine(_Tabs + string.Format("{0} = {1}", 
                                aFieldInfo.Name, aFieldInfo.GetValue(aObject)));
                        }
                        else
                        {
                            object aObject1 = aFieldInfo.GetValue(aObject);
                            WriteObject(aFieldInfo.Name, aObject1);
                        }
                    }
                }

                EndWritingObject();
            }
        } // WriteObject

        /// <summary>
        /// For example, at indent "  " the name "Size" writes "  Size = Full.Type.Name", then "  {"
        /// and raises the indent to four spaces; with no name, only the type name is written.
        /// </summary>
        private void StartWritingObject(string aName, object aObject)
        {
            if (aName.Length > 0)
            {
                _Writer.WriteLine(_Tabs + "{0} = {1}", aName, aObject.GetType().FullName);
            }
            else
            {
                _Writer.WriteLine(_Tabs + "{0}", aObject.GetType().FullName);
            }
            _Writer.WriteLine(_Tabs + "{");
            _Tabs += "  ";
        }

        private void EndWritingObject()
        {
            // This drops the two spaces added by StartWritingObject. Without a matching start,
            // Substring throws once the indent is empty.
            _Tabs = _Tabs.Substring(0, _Tabs.Length - 2);
            _Writer.WriteLine(_Tabs + "}");
        }

        protected override void WriteArray(object obj, string name, Type memberType)
        {
        }

        protected override void WriteBoolean(bool val, string name)
        {
        }

        protected override void WriteByte(byte val, string name)
        {
        }

        protected override void WriteChar(char val, string name)
        {
        }

        protected override void WriteDateTime(DateTime val, string name)
        {
        }

        protected override void WriteDecimal(decimal val, string name)
        {
        }

        protected override void WriteDouble(double val, string name)
        {
        }

        protected override void WriteInt16(short val, string name)
        {
        }

        protected override void WriteInt32(int val, string name)
        {
        }

        protected override void WriteInt64(long val, string name)
        {
        }

        protected override void WriteObjectRef(object obj, string name, Type memberType)
        {
        }

        protected override void WriteSByte(sbyte val, string name)
        {
        }

        protected override void WriteSingle(float val, string name)
        {
        }

        protected override void WriteTimeSpan(TimeSpan val, string name)
        {
        }

        protected override void WriteUInt16(ushort val, string name)
        {
        }

        protected override void WriteUInt32(uint val, string name)
        {
        }

        protected override void WriteUInt64(ulong val, string name)
        {
        }

        protected override void WriteValueType(object obj, string name, Type memberType)
        {
        }



        // ==============================================================================
        // Properties

        public override SerializationBinder Binder
        {
            // ObjectPersistence.Read assigns a new binder here whenever SerializationBinderClass
            // is non-null, including for the plain-text format.
            get
            {
                return _Binder;
            }

            set
            {
                _Binder = value;
            }
        }

        public override StreamingContext Context
        {
            get
            {
                return _Context;
            }

            set
            {
                _Context = value;
            }
        }

        public override ISurrogateSelector SurrogateSelector
        {
            get
            {
                return _ISurrogateSelector;
            }

            set
            {
                _ISurrogateSelector = value;
            }
        }

    } // class

} // namespace
