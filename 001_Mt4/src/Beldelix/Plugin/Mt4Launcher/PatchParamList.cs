/*
 * Holds a plugin's patch parameters in a dictionary keyed by name, and the constructor seeds it
 * with seven shared static defaults. Update stores a given parameter object as is, while SetValue
 * stores a new PatchParam carrying the value. Get and GetValue then read whichever entry was
 * stored last.
 */
namespace Beldelix.Plugin.Mt4Launcher
{
    using System.Collections;
    using System.Collections.Generic;
    using Beldelix.Mt4.Launcher;

    public partial class PatchParam
    {
        /// <summary>
        /// These are static instances shared by every list the constructor builds, and their type
        /// string is the result of typeof(string).ToString().
        /// </summary>
        public static PatchParam ParamMt4TerminalInstallDir = new PatchParam("Mt4InstallDir", typeof(string).ToString(), string.Empty, true);
        public static PatchParam ParamMt4TerminalCmdLineArgs = new PatchParam("Mt4TerminalCmdLineArgs", typeof(string).ToString(), string.Empty, true);
    }

    [DoNotObfuscate]
    public class PatchParamList : IEnumerable<PatchParam>
    {
        public PatchParamList()
        {
            // Each entry is keyed by the parameter's Name, so a later default with the same name
            // replaces an earlier one.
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
            // The dictionary indexer throws KeyNotFoundException for an unknown name and does not
            // return null.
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
                    newParam = new PatchParam(name, value.GetType().ToString(), value);
                }
                else
                {
                    // A copy takes the value, so a shared default object such as
                    // ParamMt4TerminalInstallDir stays unchanged for every other list.
                    newParam = new PatchParam(newParam.Name, newParam.DataType, value, newParam.AlreadyDefined, newParam.SaveParamOnExit);
                }
                paramList[name] = newParam;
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
            // Items come in the dictionary's value order, which is not promised to match insertion
            // order.
            return this.paramList.Values.GetEnumerator();
        }

        #endregion IEnumerable<PatchParam> Members

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.paramList.Values.GetEnumerator();
        }

        #endregion IEnumerable Members

        private Dictionary<string, PatchParam> paramList = new Dictionary<string, PatchParam>();
    }
}
