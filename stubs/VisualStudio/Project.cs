// Part of the Visual Studio stand-in: a project as a template creates it, with its items, its
// properties and (through Object) its references. As in Visual Studio, a walk over items or
// references goes by position over the live collection: removing one moves the next into its place.
// Members no wizard calls throw NotImplementedException.
using System;
using System.Collections;
using System.Collections.Generic;
using EnvDTE;
using VSLangProj;

namespace VisualStudio
{
    public class DteProject : EnvDTE.Project
    {
        private readonly DteProjectItems items = new DteProjectItems();
        private readonly DteProperties properties = new DteProperties();
        private readonly LangProject langProject = new LangProject();

        public DteProject(string name, string[] itemNames, string[] propertyNames, string[] referenceNames)
        {
            Name = name;
            foreach (string itemName in itemNames)
                items.Add(new DteProjectItem(items, itemName));
            // The template sets each of these properties, such as AssemblyName, to the project's name.
            foreach (string propertyName in propertyNames)
                properties.Add(new DteProperty(propertyName) { Value = name });
            foreach (string referenceName in referenceNames)
                langProject.References.Add(referenceName);
        }

        public string Name { get; set; }
        public ProjectItems ProjectItems => items;
        public Properties Properties => properties;
        public object Object => langProject;

        public void SaveAs(string NewFileName) => throw new NotImplementedException();
        public void Save(string FileName = "") => throw new NotImplementedException();
        public void Delete() => throw new NotImplementedException();
        public object get_Extender(string ExtenderName) => throw new NotImplementedException();
        public string FileName => throw new NotImplementedException();
        public bool IsDirty { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public Projects Collection => throw new NotImplementedException();
        public DTE DTE => throw new NotImplementedException();
        public string Kind => throw new NotImplementedException();
        public string UniqueName => throw new NotImplementedException();
        public object ExtenderNames => throw new NotImplementedException();
        public string ExtenderCATID => throw new NotImplementedException();
        public string FullName => throw new NotImplementedException();
        public bool Saved { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public ConfigurationManager ConfigurationManager => throw new NotImplementedException();
        public Globals Globals => throw new NotImplementedException();
        public ProjectItem ParentProjectItem => throw new NotImplementedException();
        public CodeModel CodeModel => throw new NotImplementedException();
    }

    public class DteProjectItems : List<ProjectItem>, ProjectItems
    {
        public new IEnumerator GetEnumerator() => Walk(this);

        /// <summary>
        /// Goes by position, as a COM collection's enumerator does, over whatever the list holds.
        /// </summary>
        public static IEnumerator Walk(IList list)
        {
            for (int i = 0; i < list.Count; i++)
                yield return list[i];
        }

        public ProjectItem Item(object index) => throw new NotImplementedException();
        public ProjectItem AddFromFile(string FileName) => throw new NotImplementedException();
        public ProjectItem AddFromTemplate(string FileName, string Name) => throw new NotImplementedException();
        public ProjectItem AddFromDirectory(string Directory) => throw new NotImplementedException();
        public ProjectItem AddFolder(string Name, string Kind = "{6BB5F8EF-4483-11D3-8BCF-00C04F8EC28C}") => throw new NotImplementedException();
        public ProjectItem AddFromFileCopy(string FilePath) => throw new NotImplementedException();
        public object Parent => throw new NotImplementedException();
        public DTE DTE => throw new NotImplementedException();
        public string Kind => throw new NotImplementedException();
        public EnvDTE.Project ContainingProject => throw new NotImplementedException();
    }

    /// <summary>
    /// A file or folder of a project; its file keeps the name the template gave it.
    /// </summary>
    public class DteProjectItem : ProjectItem
    {
        private readonly DteProjectItems collection;
        private readonly string fileName;

        public DteProjectItem(DteProjectItems collection, string name)
        {
            this.collection = collection;
            fileName = name;
            Name = name;
        }

        public string Name { get; set; }
        /// <summary>
        /// The index is ignored, and the name given at construction comes back even after Name has
        /// been changed. In Visual Studio, FileNames gives the full path of the item's file at that
        /// index.
        /// </summary>
        public string get_FileNames(short index) => fileName;
        public void Remove() => collection.Remove(this);

        public bool SaveAs(string NewFileName) => throw new NotImplementedException();
        public Window Open(string ViewKind = "{00000000-0000-0000-0000-000000000000}") => throw new NotImplementedException();
        public void ExpandView() => throw new NotImplementedException();
        public void Save(string FileName = "") => throw new NotImplementedException();
        public void Delete() => throw new NotImplementedException();
        public bool get_IsOpen(string ViewKind = "{FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF}") => throw new NotImplementedException();
        public object get_Extender(string ExtenderName) => throw new NotImplementedException();
        public bool IsDirty { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public short FileCount => throw new NotImplementedException();
        public ProjectItems Collection => throw new NotImplementedException();
        public Properties Properties => throw new NotImplementedException();
        public DTE DTE => throw new NotImplementedException();
        public string Kind => throw new NotImplementedException();
        public ProjectItems ProjectItems => throw new NotImplementedException();
        public object Object => throw new NotImplementedException();
        public object ExtenderNames => throw new NotImplementedException();
        public string ExtenderCATID => throw new NotImplementedException();
        public bool Saved { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public ConfigurationManager ConfigurationManager => throw new NotImplementedException();
        public FileCodeModel FileCodeModel => throw new NotImplementedException();
        public Document Document => throw new NotImplementedException();
        public EnvDTE.Project SubProject => throw new NotImplementedException();
        public EnvDTE.Project ContainingProject => throw new NotImplementedException();
    }

    public class DteProperties : List<Property>, Properties
    {
        public new IEnumerator GetEnumerator() => ToArray().GetEnumerator();

        public Property Item(object index) => throw new NotImplementedException();
        public object Application => throw new NotImplementedException();
        public object Parent => throw new NotImplementedException();
        public DTE DTE => throw new NotImplementedException();
    }

    public class DteProperty : Property
    {
        public DteProperty(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public object Value { get; set; }
        public void let_Value(object lppvReturn) => Value = lppvReturn;

        public object get_IndexedValue(object Index1, object Index2 = null, object Index3 = null, object Index4 = null) => throw new NotImplementedException();
        public void set_IndexedValue(object Index1, object Index2, object Index3, object Index4, object Val) => throw new NotImplementedException();
        public short NumIndices => throw new NotImplementedException();
        public object Application => throw new NotImplementedException();
        public Properties Parent => throw new NotImplementedException();
        public Properties Collection => throw new NotImplementedException();
        public object Object { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public DTE DTE => throw new NotImplementedException();
    }

    /// <summary>
    /// The C# project behind Project.Object, for its references.
    /// </summary>
    public class LangProject : VSProject
    {
        private readonly LangReferences references = new LangReferences();

        public References References => references;

        public ProjectItem CreateWebReferencesFolder() => throw new NotImplementedException();
        public ProjectItem AddWebReference(string bstrUrl) => throw new NotImplementedException();
        public void Refresh() => throw new NotImplementedException();
        public void CopyProject(string bstrDestFolder, string bstrDestUNCPath, prjCopyProjectOption copyProjectOption, string bstrUsername, string bstrPassword) => throw new NotImplementedException();
        public void Exec(prjExecCommand command, int bSuppressUI, object varIn, out object pVarOut) => throw new NotImplementedException();
        public void GenerateKeyPairFiles(string strPublicPrivateFile, string strPublicOnlyFile = "0") => throw new NotImplementedException();
        public string GetUniqueFilename(object pDispatch, string bstrRoot, string bstrDesiredExt) => throw new NotImplementedException();
        public BuildManager BuildManager => throw new NotImplementedException();
        public DTE DTE => throw new NotImplementedException();
        public EnvDTE.Project Project => throw new NotImplementedException();
        public ProjectItem WebReferencesFolder => throw new NotImplementedException();
        public string TemplatePath => throw new NotImplementedException();
        public bool WorkOffline { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public Imports Imports => throw new NotImplementedException();
        public VSProjectEvents Events => throw new NotImplementedException();
    }

    public class LangReferences : List<Reference>, References
    {
        public new IEnumerator GetEnumerator() => DteProjectItems.Walk(this);

        /// <summary>
        /// Adds the reference to an assembly; here the path is the assembly's name.
        /// </summary>
        public Reference Add(string bstrPath)
        {
            Reference reference = new LangReference(this, bstrPath);
            base.Add(reference);
            return reference;
        }

        public Reference Item(object index) => throw new NotImplementedException();
        public Reference Find(string bstrIdentity) => throw new NotImplementedException();
        public Reference AddActiveX(string bstrTypeLibGuid, int lMajorVer = 0, int lMinorVer = 0, int lLocaleId = 0, string bstrWrapperTool = "") => throw new NotImplementedException();
        public Reference AddProject(EnvDTE.Project pProject) => throw new NotImplementedException();
        public DTE DTE => throw new NotImplementedException();
        public object Parent => throw new NotImplementedException();
        public EnvDTE.Project ContainingProject => throw new NotImplementedException();
    }

    public class LangReference : Reference
    {
        private readonly LangReferences collection;

        public LangReference(LangReferences collection, string name)
        {
            this.collection = collection;
            Name = name;
        }

        public string Name { get; }
        public void Remove() => collection.Remove(this);

        public DTE DTE => throw new NotImplementedException();
        public References Collection => throw new NotImplementedException();
        public EnvDTE.Project ContainingProject => throw new NotImplementedException();
        public prjReferenceType Type => throw new NotImplementedException();
        public string Identity => throw new NotImplementedException();
        public string Path => throw new NotImplementedException();
        public string Description => throw new NotImplementedException();
        public string Culture => throw new NotImplementedException();
        public int MajorVersion => throw new NotImplementedException();
        public int MinorVersion => throw new NotImplementedException();
        public int RevisionNumber => throw new NotImplementedException();
        public int BuildNumber => throw new NotImplementedException();
        public bool StrongName => throw new NotImplementedException();
        public EnvDTE.Project SourceProject => throw new NotImplementedException();
        public bool CopyLocal { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public object get_Extender(string ExtenderName) => throw new NotImplementedException();
        public object ExtenderNames => throw new NotImplementedException();
        public string ExtenderCATID => throw new NotImplementedException();
        public string PublicKeyToken => throw new NotImplementedException();
        public string Version => throw new NotImplementedException();
    }
}
