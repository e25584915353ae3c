// Stand-in for VBIDE, the VBA extensibility library (COM), which no registry serves: the code
// project of a display, its components and their code, and the add-in object a host hands to an
// add-in with the host's collection of them, as far as the project calls them.
namespace VBIDE
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;

    public enum vbext_ComponentType
    {
        vbext_ct_StdModule = 1,
        vbext_ct_ClassModule = 2,
        vbext_ct_MSForm = 3,
        vbext_ct_Document = 100,
    }

    public interface VBProject
    {
        VBComponents VBComponents { get; }
    }

    public interface VBComponents : IEnumerable
    {
        VBComponent Add(vbext_ComponentType ComponentType);
    }

    public interface VBComponent
    {
        vbext_ComponentType Type { get; }
        string Name { get; set; }
        CodeModule CodeModule { get; }
    }

    public interface CodeModule
    {
        int CountOfLines { get; }
        string get_Lines(int StartLine, int Count);
        void AddFromString(string String);
    }

    /// <summary>A connected add-in; Object is what the add-in publishes to other code.</summary>
    public interface AddIn
    {
        object Object { get; set; }
    }

    /// <summary>The connected add-ins, found by ProgId.</summary>
    public interface Addins
    {
        AddIn Item(object index);
    }

    /// <summary>The editor; VBProjects(1) is the project it was made for.</summary>
    public class VBE
    {
        readonly VBProjectsClass projects = new VBProjectsClass();

        public VBE(VBProject project)
        {
            projects.List.Add(project);
        }

        public VBProjectsClass VBProjects => projects;
    }

    [DefaultMember("Item")]
    public class VBProjectsClass : IEnumerable
    {
        internal readonly List<VBProject> List = new List<VBProject>();

        public VBProject Item(object index) => List[Convert.ToInt32(index) - 1];

        public IEnumerator GetEnumerator() => List.GetEnumerator();
    }

    public class VBProjectClass : VBProject, VBComponents
    {
        readonly List<VBComponent> list = new List<VBComponent>();

        public VBComponents VBComponents => this;

        public VBComponent Add(vbext_ComponentType ComponentType)
        {
            var component = new VBComponentClass(ComponentType, "");
            list.Add(component);
            return component;
        }

        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>A module, class, form or document with its code.</summary>
    public class VBComponentClass : VBComponent, CodeModule
    {
        public VBComponentClass(vbext_ComponentType type, string name)
        {
            Type = type;
            Name = name;
        }

        public vbext_ComponentType Type { get; }

        public string Name { get; set; }

        public string Code { get; set; } = "";

        public CodeModule CodeModule => this;

        string[] Split => Code.Length == 0 ? new string[0] : Code.Replace("\r\n", "\n").TrimEnd('\n').Split('\n');

        public int CountOfLines => Split.Length;

        public string get_Lines(int StartLine, int Count) => string.Join("\r\n", Split, StartLine - 1, Count);

        /// <summary>Appends the lines to the code.</summary>
        public void AddFromString(string String) => Code = Code.Length == 0 ? String : Code.TrimEnd('\r', '\n') + "\r\n" + String;
    }
}
