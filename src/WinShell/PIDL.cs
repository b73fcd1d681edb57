/*
 * Wraps an item ID list that lives in COM task memory and can prepend a parent list to it. The
 * constructor either adopts the given pointer or copies it. Insert builds a new block and frees
 * the old one with FreeCoTaskMem, so m_pidl must come from the COM task allocator. Sizes are found
 * by walking each cb field until the two-byte zero terminator.
 */
using System;
using System.Runtime.InteropServices;

namespace WinShell
{
    /// <summary>
    /// 项目标识符列表：一串 SHITEMID（USHORT cb 加数据），以 cb 为 0 的 USHORT 结束
    /// </summary>
    public class PIDL
    {
        private IntPtr m_pidl;

        /// <summary>
        /// With clone false, the pointer is adopted, and a later Insert will free it.
        /// </summary>
        public PIDL(IntPtr pidl, bool clone)
        {
            if (clone)
                m_pidl = Clone(pidl);
            else
                m_pidl = pidl;
        }

        public IntPtr Ptr
        {
            get { return m_pidl; }
        }

        /// <summary>
        /// 在前面插入父级的 PIDL
        /// </summary>
        public void Insert(IntPtr parent)
        {
            // Example: a parent with items of 20 and 14 bytes gives parentSize 34. A child of 10
            // bytes then needs a block of 34 + 10 + 2 = 46 bytes, with the terminator written at
            // offset 44.
            int parentSize = ItemsSize(parent);
            int size = ItemsSize(m_pidl);
            IntPtr joined = Marshal.AllocCoTaskMem(parentSize + size + 2);
            byte[] bytes = new byte[parentSize + size];
            Marshal.Copy(parent, bytes, 0, parentSize);
            // An empty child list has size 0, and then only the parent bytes are copied.
            if (size > 0) Marshal.Copy(m_pidl, bytes, parentSize, size);
            Marshal.Copy(bytes, 0, joined, bytes.Length);
            Marshal.WriteInt16(joined, bytes.Length, 0);
            Marshal.FreeCoTaskMem(m_pidl);
            m_pidl = joined;
        }

        private static IntPtr Clone(IntPtr pidl)
        {
            // The + 2 copies the zero terminator along with the items.
            int size = ItemsSize(pidl) + 2;
            byte[] bytes = new byte[size];
            Marshal.Copy(pidl, bytes, 0, size);
            IntPtr copy = Marshal.AllocCoTaskMem(size);
            Marshal.Copy(bytes, 0, copy, size);
            return copy;
        }

        /// <summary>
        /// 各 SHITEMID 的字节数之和，不含结束符
        /// </summary>
        private static int ItemsSize(IntPtr pidl)
        {
            if (pidl == IntPtr.Zero) return 0;
            int size = 0;
            int cb;
            // The value is cast to ushort so that a cb above 32767 stays positive while the
            // offsets are summed.
            while ((cb = (ushort)Marshal.ReadInt16(pidl, size)) != 0)
                size += cb;
            return size;
        }
    }
}
