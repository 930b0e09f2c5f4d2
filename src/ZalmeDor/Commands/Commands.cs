/*
 * Defines commands as objects that are given an owner and then run. Menu commands add the text,
 * path, index, image, permission path and enabled state that the menu service reads, and the
 * attribute lets a class say where it belongs in the menu. The factory maps a path to a command
 * type and builds a new instance on every call, so no state carries over from one run to the next.
 */
using System;
using System.Collections.Generic;
using ZalmeDor.Security;

namespace ZalmeDor.Commands
{
    public interface ICommand
    {
        object Run();
        object Owner { get; set; }
    }

    /// <summary>
    /// Keeps the owner in a plain field, so a subclass only has to supply Run.
    /// </summary>
    public abstract class AbstractCommand : ICommand
    {
        private object m_Owner;

        public abstract object Run();

        public virtual object Owner
        {
            get { return m_Owner; }
            set { m_Owner = value; }
        }
    }

    /// <summary>
    /// A menu entry; the menu service places it by its oXMenuItem attribute or by the path it is
    /// given, and runs OnParentPopup each time its parent menu opens.
    /// </summary>
    public abstract class AbstractMenuCommand : AbstractCommand, IRequestPermission
    {
        /// <summary>
        /// The field is protected so that subclasses can set their position directly, without going
        /// through the property.
        /// </summary>
        protected int m_Index;
        private string m_Path = string.Empty;
        /// <summary>
        /// Commands start enabled, and only OnParentPopup or outside code turns them off.
        /// </summary>
        private bool m_IsEnabled = true;

        public int Index
        {
            get { return m_Index; }
            set { m_Index = value; }
        }

        public string Text { get; set; }

        public virtual string Path
        {
            get { return m_Path; }
            set { m_Path = value; }
        }

        public string ImageID { get; set; }

        public string PermissionPath { get; set; }

        public bool IsEnabled
        {
            get { return m_IsEnabled; }
            set { m_IsEnabled = value; }
        }

        /// <summary>
        /// By default this does nothing, so IsEnabled keeps whatever value it last had when the
        /// parent menu opens.
        /// </summary>
        public virtual void OnParentPopup()
        {
        }
    }

    /// <summary>
    /// Because AllowMultiple is false, a class can have only one menu position.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class oXMenuItemAttribute : Attribute
    {
        private string m_Path;
        private int m_Index;

        public oXMenuItemAttribute(string path, int index)
        {
            m_Path = path;
            m_Index = index;
        }

        public string Path
        {
            get { return m_Path; }
        }

        public int Index
        {
            get { return m_Index; }
        }
    }

    /// <summary>
    /// Commands registered by path; ExecudeCommand makes a new one, hands it the owner and runs it.
    /// </summary>
    public class CGCommndFactory
    {
        /// <summary>
        /// A single shared instance is created when the type is first used, and every caller goes
        /// through Factory.
        /// </summary>
        private static CGCommndFactory m_Factory = new CGCommndFactory();
        private Dictionary<string, Type> m_Commands = new Dictionary<string, Type>();

        public static CGCommndFactory Factory
        {
            get { return m_Factory; }
        }

        public void AddCommand(string path, Type commandType)
        {
            // Assigning through the indexer replaces the type already registered for a path, where
            // Dictionary.Add would throw.
            m_Commands[path] = commandType;
        }

        public object ExecudeCommand(string path, object owner)
        {
            Type commandType;
            // An unknown path gives null, which looks the same as a command whose Run returned
            // null.
            if (!m_Commands.TryGetValue(path, out commandType))
                return null;
            // The type needs a public parameterless constructor and must implement ICommand, or
            // the cast throws InvalidCastException.
            ICommand command = (ICommand)Activator.CreateInstance(commandType);
            // The owner is set before Run so that the command can use it while it runs.
            command.Owner = owner;
            return command.Run();
        }
    }
}
