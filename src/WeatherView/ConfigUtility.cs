/*
 * Reads and edits the running application's configuration file through System.Configuration. The
 * Update methods replace an entry by removing any existing one with the same name and adding the
 * new one, working on a Configuration object that is opened when null is passed. Changes stay in
 * memory until that same object is passed to SaveConfig, which writes it and reloads appSettings
 * for later ConfigurationManager reads.
 */
using System.Collections.Generic;
using System.Configuration;

namespace WeatherView
{
    /// <summary>
    /// 操作配置文件的帮助类。
    /// 主要技术点是修改现有的结点。
    /// </summary>
    public static class ConfigUtility
    {
        public static string GetConnectionStringsConfig(string connectionName)
        {
            // The name must exist in the connectionStrings section, since the returned entry is
            // dereferenced directly.
            string connectionString = ConfigurationManager.ConnectionStrings[connectionName].ConnectionString;
            return connectionString;
        }

        public static Configuration GetConfiguration()
        {
            // ConfigurationUserLevel.None opens the application-level config file, not a per-user
            // one.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            return config;
        }

        /// <summary>
        /// 修改数据库连接字符串的缺省项
        /// </summary>
        /// <param name="newName"></param>
        /// <param name="newConString"></param>
        /// <param name="newProviderName"></param>
        /// <param name="config"></param>
        public static void UpdateConnectionStringsConfig(string newName, string newConString, string newProviderName, Configuration config)
        {
            // When null is passed, the opened Configuration is local to this call, so its edits
            // cannot later be given to SaveConfig.
            config = config ?? ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Existence is checked against the config that is edited.
            bool exist = false;
            //remove子句文档说明不存在也不会报错，这里不判断直接remove也是可行的
            //此处判断只是为了条理更清楚一些，也避免修改不必要的corrupt标志
            if (config.ConnectionStrings.ConnectionStrings[newName] != null)
                exist = true;
            // Remove then Add replaces the entry, including its provider name.
            ConnectionStringSettings mySettings = new ConnectionStringSettings(newName, newConString, newProviderName);
            if (exist)
            {
                config.ConnectionStrings.ConnectionStrings.Remove(newName);
            }
            config.ConnectionStrings.ConnectionStrings.Add(mySettings);
        }

        /// <summary>
        /// 获取应用程序配置属性
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public static string GetAppConfig(string strKey)
        {
            // Keys are matched with case-sensitive string equality; null is returned when none
            // matches.
            foreach (string key in ConfigurationManager.AppSettings)
            {
                if (key == strKey)
                {
                    return ConfigurationManager.AppSettings[strKey];
                }
            }
            return null;
        }

        //修改或更改web.config或者app.config 中appSettings的函数过程：
        //保存config的函数是：config.Save(ConfigurationSaveMode.Modified);
        //更新当前应用程序 config 文件的内存部分XML数据。这将确保任何随后检索的 ConfigurationSettings 部分的数据反映当前 config 文件的内容，而不是过期的数据或者从磁盘重新加载数据。
        //ConfigurationSettings.RefreshSection(sectionName);这些是MSDN给出的算法，我的理解是:首先要确认修改的key存不存在，如果存在，则要删除configuration中的那个key，遍历appSettings中的所有key，如果name等于修改的key，则configuration.AppSettings.Settings.Remove(key);如果不存在则不必要删除直接添加，config.AppSettings.Settings.Add(key, value);
        //最后move到config文件夹这里已经实现了web.config的修改，但是在内存中应用程序读入的配置信息，还是原来读入程序时存入内存的，通过ConfigurationSettings.RefreshSection(sectionName)函数，可以实现对内存中缓冲部分的更新。
        //ConfigurationManager.AppSettings["ScheduledOrdersEmailAddress"]取得需要的Value
        /// <summary>
        /// 更新应用程序配置属性
        /// </summary>
        /// <param name="newKey"></param>
        /// <param name="newValue"></param>
        /// <param name="config"></param>
        public static void UpdateAppConfig(string newKey, string newValue, Configuration config)
        {
            config = config ?? ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            bool exist = false;
            // Only sets a flag; the loop keeps scanning after a match.
            foreach (string key in config.AppSettings.Settings.AllKeys)
            {
                if (key == newKey)
                {
                    exist = true;
                }
            }
            if (exist)
            {
                config.AppSettings.Settings.Remove(newKey);
            }
            // Add follows the remove, so the key ends up with exactly newValue.
            config.AppSettings.Settings.Add(newKey, newValue);
        }

        public static void SaveConfig(Configuration config)
        {
            // Modified mode writes only the sections that changed.
            config.Save(ConfigurationSaveMode.Modified);//注意存盘的时候没有校验
            // Only appSettings is reloaded for ConfigurationManager readers.
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
