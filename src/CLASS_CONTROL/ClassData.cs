/*
 * ClassData is the payload every TreeNode carries in its Tag: type, unique code, link flag and
 * joined extensions. ClassNode is the flat, serializable record of one node, holding its full
 * path, expand state, parent code and a ClassData; ClassControl turns lists of these into trees
 * and back.
 */
using System;

namespace CLASS_CONTROL
{
    public sealed partial class ClassControl
    {
        /// <summary>
        /// 节点数据（@类型）
        /// </summary>
        [Serializable]
        public sealed class ClassData
        {
            /// <summary>
            /// UpdateButtonStates and UpdateMenuStates treat types 1 and 4 specially.
            /// </summary>
            public int type;
            /// <summary>
            /// Unique node id; check lists, dictionaries and searches key on it.
            /// </summary>
            public ulong code;
            /// <summary>
            /// When true, BuildExtensionIndex also maps this node's extensions to its parent code.
            /// </summary>
            public bool link;
            public string name;
            /// <summary>
            /// Extensions are joined with a leading separator before each one. ShowItemDetails and
            /// BuildExtensionIndex split on that same separator. An empty string means no
            /// extensions.
            /// </summary>
            public string exts;

            public ClassData(int type, ulong code, bool link, string exts)
            {
                this.type = type;
                this.code = code;
                this.link = link;
                this.exts = exts;
            }
        }

        /// <summary> 
        /// 节点数据（@类型）
        /// </summary>
        [Serializable]
        public sealed class ClassNode
        {
            public string path;
            public bool expand;
            /// <summary>
            /// Code of the parent node, 0 for a root.
            /// </summary>
            public ulong parent;
            public ClassData classData;

            public ClassNode(int type, string path, bool expand, ulong parent, ulong code, bool link, string exts)
            {
                this.path = path;
                this.expand = expand;
                this.parent = parent;
                this.classData = new ClassData(type, code, link, exts);
            }

            /// <summary>
            /// Copies a record under a new type; it gets its own ClassData, so changing the copy
            /// leaves the source unchanged.
            /// </summary>
            public ClassNode(int type, ClassNode node)
            {
                this.path = node.path;
                this.expand = node.expand;
                this.parent = node.parent;
                this.classData = new ClassData(type, node.classData.code, node.classData.link, node.classData.exts);
            }
        }
    }
}
