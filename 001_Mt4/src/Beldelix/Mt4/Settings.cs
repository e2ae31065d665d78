namespace Beldelix.Mt4
{
    using System.Collections;
    using System.Collections.Generic;
    using Beldelix.Mt4.Launcher;

    public partial class PatchParam
    {
        /// <summary>
        /// Stores the arguments as given; nothing here checks them for null.
        /// </summary>
        public PatchParam(string name, string dataType, object value, bool alreadyDefined, bool saveParamOnExit)
        {
            this.Name = name;
            this.DataType = dataType;
            this.Value = value;
            this.AlreadyDefined = alreadyDefined;
            this.SaveParamOnExit = saveParamOnExit;
        }

        /// <summary>
        /// These defaults are shared static instances, and each new list inserts these same
        /// objects.
        /// </summary>
        public static PatchParam ParamMt4TerminalInstallDir = new PatchParam("Mt4InstallDir", typeof(string).ToString(), string.Empty, true);
        public static PatchParam ParamMt4TerminalCmdLineArgs = new PatchParam("Mt4TerminalCmdLineArgs", typeof(string).ToString(), string.Empty, true);
        /// <summary>
        /// This is the only default created with SaveParamOnExit set to true.
        /// </summary>
        public static PatchParam ParamMt4TerminalProcessId = new PatchParam("Mt4TerminalProcessId", typeof(int).ToString(), 0, true, true);
        public static PatchParam ParamDescription = new PatchParam("Description", typeof(string).ToString(), string.Empty, true);
        public static PatchParam ParamEnabled = new PatchParam("Enabled", typeof(bool).ToString(), true, true);
        public static PatchParam ParamUrl = new PatchParam("Url", typeof(string).ToString(), string.Empty, true);
        public static PatchParam ParamAuthor = new PatchParam("Author", typeof(string).ToString(), string.Empty, true);
        #region Name

        private string name;

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        #endregion Name

        #region DataType

        private string dataType;

        public string DataType
        {
            get { return this.dataType; }
            set { this.dataType = value; }
        }

        #endregion DataType

        #region Value

        private object value;

        public object Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        #endregion Value

        #region AlreadyDefined

        private bool alreadyDefined;

        public bool AlreadyDefined
        {
            get { return this.alreadyDefined; }
            set { this.alreadyDefined = value; }
        }

        #endregion AlreadyDefined

        #region SaveParamOnExit

        private bool saveParamOnExit;

        public bool SaveParamOnExit
        {
            get { return this.saveParamOnExit; }
            set { this.saveParamOnExit = value; }
        }

        #endregion SaveParamOnExit
    }

    [DoNotObfuscate]
    public class PatchParamList : IEnumerable<PatchParam>
    {
        public PatchParamList()
        {
            // Insertion order does not fix enumeration order, because a Dictionary does not
            // guarantee its ordering.
            this.Update(PatchParam.ParamMt4TerminalInstallDir);
            this.Update(PatchParam.ParamMt4TerminalCmdLineArgs);
            this.Update(PatchParam.ParamEnabled);
            this.Update(PatchParam.ParamDescription);
            this.Update(PatchParam.ParamUrl);
            this.Update(PatchParam.ParamAuthor);
            this.Update(PatchParam.ParamMt4TerminalProcessId);
        }

        [DoNotObfuscate]
        public PatchParam Get(string param)
        {
            return this.paramList[param];
        }



        [DoNotObfuscate]
        public void SetValue(string name, object value)
        {
            PatchParam newParam = null;
            if (paramList.ContainsKey(name))
            {
                newParam = paramList[name];
                if (newParam == null)
                {
                    // This object is not put into the list.
                    newParam = new PatchParam(name, value.GetType().ToString(), value);
                }
                newParam.Value = value;
                return;
            }
            newParam = new PatchParam(name, value.GetType().ToString(), value);
            paramList[name] = newParam;
        }

        [DoNotObfuscate]
        public object GetValue(string param)
        {
            return this.paramList[param].Value;
        }

        [DoNotObfuscate]
        public void Update(PatchParam param)
        {
            this.paramList[param.Name] = param;
        }

        #region IEnumerable<PatchParam> Members

        public IEnumerator<PatchParam> GetEnumerator()
        {
            // The value enumerator already implements IEnumerator<PatchParam>; this cast boxes it.
            return (IEnumerator<PatchParam>)this.paramList.Values.GetEnumerator();
        }

        #endregion IEnumerable<PatchParam> Members

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return (IEnumerator)this.paramList.Values.GetEnumerator();
        }

        #endregion IEnumerable Members

        /// <summary>
        /// Keys compare by ordinal case-sensitive match.
        /// </summary>
        private Dictionary<string, PatchParam> paramList = new Dictionary<string, PatchParam>();
    }
}
