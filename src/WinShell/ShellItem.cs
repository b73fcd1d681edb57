/*
 * Wraps a shell item identifier (PIDL) together with an IShellFolder and an optional parent
 * ShellItem, so items form a chain toward the root. PIDLFull rebuilds the full identifier: it
 * starts from this item's PIDL and passes each ancestor's PIDL to Insert, following ParentItem
 * links until it reaches a null parent.
 */
using System;
using System.Security.Permissions;

namespace WinShell
{
    public class ShellItem
    {
        private IntPtr m_PIDL;
        private ShellItem m_ParentItem;
        private IShellFolder m_ShellFolder;

        /// <summary>
        /// Leaves every field unset, so PIDL, ShellFolder and ParentItem must be assigned through
        /// the properties.
        /// </summary>
        public ShellItem()
        {

        }
        /// <summary>
        /// Leaves ParentItem null, so PIDLFull treats this item as having no ancestors.
        /// </summary>
        public ShellItem(IntPtr PIDL, IShellFolder ShellFolder)
        {
            //initialize the item
            m_PIDL = PIDL;
            m_ShellFolder = ShellFolder;
            m_ParentItem = null;
        }
        public ShellItem(IntPtr PIDL, IShellFolder ShellFolder, ShellItem ParentItem)
        {
            //initialize the item
            m_PIDL = PIDL;
            m_ShellFolder = ShellFolder;
            m_ParentItem = ParentItem;
        }
        public IntPtr PIDL
        {
            get
            {
                return m_PIDL;
            }
            set
            {
                m_PIDL = value;
            }
        }
        public ShellItem ParentItem
        {
            set
            {
                m_ParentItem = value;
            }
            get
            {
                return m_ParentItem;
            }
        }
        public IShellFolder ShellFolder
        {
            get
            {
                return m_ShellFolder;
            }
            set
            {
                m_ShellFolder = value;
            }
        }
        public PIDL PIDLFull
        {
            get
            {
                //get the full path
                PIDL PIDL = new PIDL(this.PIDL, true);

                //also add the parents path to get the full path
                ShellItem ParentItem;

                // Visits the nearest parent first and stops at the first item whose ParentItem is
                // null.
                for (ParentItem = this.ParentItem; ParentItem != null; ParentItem = ParentItem.ParentItem)
                {
                    PIDL.Insert(ParentItem.PIDL);
                }

                return PIDL;
            }
        }
    }
}
