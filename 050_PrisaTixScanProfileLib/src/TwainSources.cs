using System;
using System.Collections.Generic;

namespace PrisaTix.ScanProfileLib
{
    /// <summary>
    /// 扫描源列表
    /// </summary>
    public class TwainSources
    {
        private List<TwainSource> m_Sources = new List<TwainSource>();
        private TwainSettingDAL m_Parent;

        internal TwainSources(TwainSettingDAL parent)
        {
            m_Parent = parent;
        }

        public int Count
        {
            get { return m_Sources.Count; }
        }

        public TwainSource ItemByIndex(int index)
        {
            return m_Sources[index];
        }

        /// <summary>
        /// 按名称查找扫描源: null when the source has no templates yet
        /// </summary>
        public TwainSource Item(string name)
        {
            return m_Sources.Find(source => source.Name == name);
        }

        /// <summary>
        /// 新增扫描源 (its name is set by the caller)
        /// </summary>
        public TwainSource AddNew()
        {
            TwainSource source = new TwainSource(m_Parent);
            m_Sources.Add(source);
            return source;
        }

        internal void Clear()
        {
            m_Sources.Clear();
        }
    }

    /// <summary>
    /// 扫描源 and its templates
    /// </summary>
    public class TwainSource
    {
        private List<TwainSetting> m_TwainSettings = new List<TwainSetting>();
        private TwainSettingDAL m_Parent;

        internal TwainSource(TwainSettingDAL parent)
        {
            m_Parent = parent;
            Name = "";
        }

        /// <summary>
        /// 扫描源名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 模板列表, in the order made
        /// </summary>
        public List<TwainSetting> TwainSettings
        {
            get { return m_TwainSettings; }
        }

        /// <summary>
        /// 当前模板
        /// </summary>
        public TwainSetting TwainSetting { get; set; }

        /// <summary>
        /// 默认模板: null when none is marked
        /// </summary>
        public TwainSetting DefaultTwainSetting
        {
            get { return m_TwainSettings.Find(setting => setting.IsDefault); }
        }

        /// <summary>
        /// 按名称查找模板
        /// </summary>
        public TwainSetting TwainSettingItem(string name)
        {
            return m_TwainSettings.Find(setting => setting.Name == name);
        }

        /// <summary>
        /// 新增模板 (its name is set by the caller)
        /// </summary>
        public TwainSetting AddNew()
        {
            TwainSetting setting = new TwainSetting();
            m_TwainSettings.Add(setting);
            return setting;
        }

        /// <summary>
        /// 删除模板 with its configuration file
        /// </summary>
        public void Delete(string name)
        {
            TwainSetting setting = TwainSettingItem(name);
            if (setting == null)
            {
                return;
            }
            m_TwainSettings.Remove(setting);
            if (TwainSetting == setting)
            {
                TwainSetting = null;
            }
            string profileFile = m_Parent.GetProfileFile(Name, name);
            if (System.IO.File.Exists(profileFile))
            {
                System.IO.File.Delete(profileFile);
            }
        }
    }

    /// <summary>
    /// 扫描模板
    /// </summary>
    public class TwainSetting
    {
        public TwainSetting()
        {
            Name = "";
        }

        /// <summary>
        /// 模板名称, also the name of its .CDD file
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 默认模板: the one a scan starts with
        /// </summary>
        public bool IsDefault { get; set; }
    }
}
