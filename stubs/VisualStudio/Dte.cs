// Part of the Visual Studio stand-in: the automation object (DTE2) that Visual Studio hands to a
// template wizard, and its Globals. Members no wizard calls throw NotImplementedException.
using System;
using System.Collections.Generic;
using EnvDTE;
using EnvDTE80;

namespace VisualStudio
{
    public class Dte : DTE2
    {
        private readonly DteGlobals globals = new DteGlobals();

        public Globals Globals => globals;

        public void Quit() => throw new NotImplementedException();
        public object GetObject(string Name) => throw new NotImplementedException();
        public Window OpenFile(string ViewKind, string FileName) => throw new NotImplementedException();
        public void ExecuteCommand(string CommandName, string CommandArgs = "") => throw new NotImplementedException();
        public wizardResult LaunchWizard(string VSZFile, ref object[] ContextParams) => throw new NotImplementedException();
        public string SatelliteDllPath(string Path, string Name) => throw new NotImplementedException();
        public uint GetThemeColor(vsThemeColors Element) => throw new NotImplementedException();
        public Properties get_Properties(string Category, string Page) => throw new NotImplementedException();
        public bool get_IsOpenFile(string ViewKind, string FileName) => throw new NotImplementedException();
        public string Name => throw new NotImplementedException();
        public string FileName => throw new NotImplementedException();
        public string Version => throw new NotImplementedException();
        public object CommandBars => throw new NotImplementedException();
        public Windows Windows => throw new NotImplementedException();
        public Events Events => throw new NotImplementedException();
        public AddIns AddIns => throw new NotImplementedException();
        public Window MainWindow => throw new NotImplementedException();
        public Window ActiveWindow => throw new NotImplementedException();
        public vsDisplay DisplayMode { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public Solution Solution => throw new NotImplementedException();
        public Commands Commands => throw new NotImplementedException();
        public SelectedItems SelectedItems => throw new NotImplementedException();
        public string CommandLineArguments => throw new NotImplementedException();
        public DTE DTE => throw new NotImplementedException();
        public int LocaleID => throw new NotImplementedException();
        public WindowConfigurations WindowConfigurations => throw new NotImplementedException();
        public Documents Documents => throw new NotImplementedException();
        public Document ActiveDocument => throw new NotImplementedException();
        public StatusBar StatusBar => throw new NotImplementedException();
        public string FullName => throw new NotImplementedException();
        public bool UserControl { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public ObjectExtenders ObjectExtenders => throw new NotImplementedException();
        public Find Find => throw new NotImplementedException();
        public vsIDEMode Mode => throw new NotImplementedException();
        public ItemOperations ItemOperations => throw new NotImplementedException();
        public UndoContext UndoContext => throw new NotImplementedException();
        public Macros Macros => throw new NotImplementedException();
        public object ActiveSolutionProjects => throw new NotImplementedException();
        public DTE MacrosIDE => throw new NotImplementedException();
        public string RegistryRoot => throw new NotImplementedException();
        public DTE Application => throw new NotImplementedException();
        public ContextAttributes ContextAttributes => throw new NotImplementedException();
        public SourceControl SourceControl => throw new NotImplementedException();
        public bool SuppressUI { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public Debugger Debugger => throw new NotImplementedException();
        public string Edition => throw new NotImplementedException();
        public ToolWindows ToolWindows => throw new NotImplementedException();
    }

    /// <summary>
    /// The solution's global variables, kept in memory; a name never set reads as null.
    /// </summary>
    public class DteGlobals : Globals
    {
        private readonly Dictionary<string, object> variables = new Dictionary<string, object>();

        public object this[string VariableName]
        {
            get
            {
                object value;
                variables.TryGetValue(VariableName, out value);
                return value;
            }
            set { variables[VariableName] = value; }
        }

        public object VariableNames => new List<string>(variables.Keys).ToArray();

        public DTE DTE => throw new NotImplementedException();
        public object Parent => throw new NotImplementedException();
        /// <summary>
        /// In Visual Studio this marks a variable to be saved with the solution; here it throws,
        /// and no value outlives the object.
        /// </summary>
        public bool get_VariablePersists(string VariableName) => throw new NotImplementedException();
        public void set_VariablePersists(string VariableName, bool pVal) => throw new NotImplementedException();
        /// <summary>
        /// Visual Studio answers true or false here; this stub throws instead.
        /// </summary>
        public bool get_VariableExists(string Name) => throw new NotImplementedException();
    }
}
