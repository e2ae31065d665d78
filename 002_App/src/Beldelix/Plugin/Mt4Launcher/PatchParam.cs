/*
 * Defines a plugin parameter as a name, a data-type string, an untyped value and two flags, and
 * builds six shared instances once at type initialization. Each constructor passes its arguments
 * to five setter delegates in a fixed order. The shorter overloads fill in the missing flags by
 * reading integers from BinaryResource and treating any non-zero value as true. Names and type
 * strings come from StringTable. After construction, each property simply reads or writes its own
 * field.
 */
using App;

namespace Beldelix.Plugin.Mt4Launcher
{
    /// <summary>
    /// contains the definition of a plugin parameter
    /// </summary>
    public partial class PatchParam
    {
        /// <summary>
        /// These six shared parameters are public, static and writable. They are assigned only in
        /// the static constructor, so any code can replace them later.
        /// </summary>
        public static PatchParam ParamMt4Terminal;
        public static PatchParam ParamMt4TerminalProcessId;
        public static PatchParam ParamDescription;
        public static PatchParam ParamEnabled;
        public static PatchParam ParamUrl;
        public static PatchParam ParamAuthor;
        /// <summary>
        /// These are the stores behind the five properties. No step checks them, so a null name,
        /// data type or value is kept as given.
        /// </summary>
        string ak;
        string al;
        object am;
        bool an;
        bool ao;

        /// <summary>
        /// constructor of a new patch param
        /// </summary>
        public PatchParam(string name, string dataType, object value, bool alreadyDefined, bool saveParamOnExit)
        {
            // Each argument goes to its own setter delegate, with this as the target, in the order
            // name, data type, value, already-defined flag, save flag. The fields are not written
            // directly here.
            PatchParamNameSetter.Invoke ( 
                this,name);
            DataTypeSetter.Invoke ( 
                this,dataType);
            PatchParamValueSetter.Invoke ( 
                this,value);
            AlreadyDefinedSetter.Invoke ( 
                this,alreadyDefined);
            SaveParamOnExitSetter.Invoke ( 
                this,saveParamOnExit);
        }

        /// <summary>
        /// constructor of a new patch param with default saveparam system
        /// </summary>
        public PatchParam(string name, string dataType, object value, bool alreadyDefined) :
            this(name, dataType, value, alreadyDefined, BinaryResource.ReadInt(18140) != 0)
        {
        }

        /// <summary>
        /// constructor of a new patch param with default alreadyDefined system
        /// </summary>
        public PatchParam(string name, string dataType, object value) :
            this(name, dataType, value, BinaryResource.ReadInt(18144) != 0, BinaryResource.ReadInt(18148) != 0)
        {
        }

        /// <summary>
        /// This runs once, before the type is first used. An exception from StringTable,
        /// BinaryResource or Mt4TerminalFactory surfaces as a TypeInitializationException, and the
        /// type stays unusable afterwards.
        /// </summary>
        static PatchParam()
        {
            // This value is an object built by Mt4TerminalFactory at type initialization, while
            // the other five start from a resource integer, a resource flag or string.Empty.
            ParamMt4Terminal = PatchParamFactory.Invoke(
                StringTable.ReadString(0x716b),StringTable.ReadString(0x717c),Mt4TerminalFactory.Invoke(), BinaryResource.ReadInt(18152) != 0);
            // This is the only call with five arguments; the other five pass four.
            ParamMt4TerminalProcessId = PatchParamFactory.Invoke(
                StringTable.ReadString(0x7193), StringTable.ReadString(0x71b6),
                BinaryResource.ReadInt(18156),BinaryResource.ReadInt(18160) != 0, BinaryResource.ReadInt(18164) != 0);
            // Description, Url and Author all start as string.Empty and share the same data-type
            // string.
            ParamDescription = PatchParamFactory.Invoke(
                StringTable.ReadString(0x71bd),StringTable.ReadString(0x71d4),
                string.Empty, BinaryResource.ReadInt(18168) != 0);
            ParamEnabled = PatchParamFactory.Invoke(
                StringTable.ReadString(0x71e1),StringTable.ReadString(0x71f0), BinaryResource.ReadInt(18172) != 0, BinaryResource.ReadInt(18176) != 0);
            ParamUrl = PatchParamFactory.Invoke(
                StringTable.ReadString(0x71f9), StringTable.ReadString(0x71d4), string.Empty, BinaryResource.ReadInt(18180) != 0);
            ParamAuthor = PatchParamFactory.Invoke(
                StringTable.ReadString(0x7200), StringTable.ReadString(0x71d4),
                string.Empty, BinaryResource.ReadInt(18184) != 0);
        }

        /// <summary>
        /// the parameter name
        /// </summary>
        public string Name
        {
            get
            {
                return ak;
            }
            set
            {
                ak = value;
            }
        }

        /// <summary>
        /// the parameter datatype
        /// </summary>
        public string DataType
        {
            get
            {
                return al;
            }
            set
            {
                al = value;
            }
        }

        /// <summary>
        /// the parameter value
        /// </summary>
        public object Value
        {
            // Value holds any object, including null, and nothing ties it to DataType.
            get
            {
                return am;
            }
            set
            {
                am = value;
            }
        }

        /// <summary>
        /// indicates whether the parameter was already defined
        /// in the plugin ini file
        /// </summary>
        public bool AlreadyDefined
        {
            get
            {
                return an;
            }
            set
            {
                an = value;
            }
        }

        /// <summary>
        /// indicates Whether
        /// this param must be written at plugin exit
        /// </summary>
        public bool SaveParamOnExit
        {
            // This only stores the flag; acting on it at exit is left to callers.
            get
            {
                return this.ao;
            }
            set
            {
                this.ao = value;
            }
        }
    }
}
