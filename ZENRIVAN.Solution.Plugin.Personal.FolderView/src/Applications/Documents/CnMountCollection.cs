/*
 * Ordered list of mounts addressed by name. Every name lookup goes through Find, a front-to-back
 * scan that returns the first mount whose name matches under CgStringUtil.IsEquals with its flag
 * set. Removing by name disposes the removed mount, so Move first clones the mount, then removes
 * the original, then inserts the clone. Clone builds a new collection whose entries are clones of
 * each mount.
 */
using System.Collections.Generic;
using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.Solution.Plugin.Personal.FolderView.Applications.Documents
{
    public class CnMountCollection :
    AgList<InMount>, InMountCollection
    {
        public CnMountCollection()
        {
            InitializeInstance();
        }
        protected CnMountCollection(CnMountCollection source)
        {
            CloneInstance(source);
        }
        ~CnMountCollection()
        {
        }

        #region プロパティ

        public List<string> Names
        {
            get
            {
                List<string> names = new List<string>();
                foreach (InMount mount in InnerList)
                {
                    names.Add(mount.Name);
                }
                return names;
            }
        }

        #endregion

        #region パブリックメソッド

        public object Clone()
        {
            return new CnMountCollection(this);
        }

        public int Remove(string name)
        {
            int ret = -1;

            InMount mount = Find(name);
            if (CgInstanceUtil.IsAlived(mount))
            {
                // The index is read before removal. It is the value returned, and -1 when no mount
                // matched.
                ret = IndexOf(mount);

                Remove(mount);
                mount.Dispose();
            }
            return ret;
        }

        /// <summary>
        /// index is a position in the list before removal, and it shifts down by one when the mount
        /// sat earlier. With [A,B,C,D], Move(3, "A") removes A at 0 and inserts it at 2, giving
        /// [B,C,A,D]. Move(1, "C") gives [A,C,B,D]. An unknown name changes nothing.
        /// </summary>
        public void Move(int index, string name)
        {
            InMount mount = Find(name);
            if (CgInstanceUtil.IsAlived(mount))
            {
                InMount cloneMount = (InMount)(((System.ICloneable)mount).Clone());

                int oldIndex = Remove(name);

                if (oldIndex < index)
                {
                    index--;
                }
                Insert(index, cloneMount);
            }
        }


        /// <summary>
        /// Only the first match is renamed. Nothing checks whether afterName is already in use.
        /// </summary>
        public void Rename(string beforeName, string afterName)
        {
            InMount mount = Find(beforeName);
            if (CgInstanceUtil.IsAlived(mount))
            {
                mount.Name = afterName;
            }
        }

        public bool Contains(string name)
        {
            InMount mount = Find(name);
            return CgInstanceUtil.IsAlived(mount);
        }

        #endregion

        #region プライベートメソッド

        private void InitializeInstance()
        {
        }
        private void CloneInstance(CnMountCollection source)
        {
            for (int p = 0; p < source.Count; p++)
            {
                InnerList.Add((InMount)(((System.ICloneable)source[p]).Clone()));
            }
        }

        private InMount Find(string name)
        {
            foreach (InMount mount in InnerList)
            {
                if (CgStringUtil.IsEquals(mount.Name, name, true))
                {
                    return mount;
                }
            }
            return null;
        }
        #endregion
    }
}
