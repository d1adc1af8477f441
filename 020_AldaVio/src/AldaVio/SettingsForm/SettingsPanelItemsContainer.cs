/*
 * Keeps one shared list of settings panel descriptions, built on the first read of
 * SettingsPanelItems; every later read returns that same list.
 */
using System.Collections.Generic;

namespace AldaVio.SettingsForm
{
    /// <summary>
    /// The private constructor and sealed class keep creation inside the static getter below.
    /// </summary>
    public sealed class SettingsPanelItemsContainer:List<SettingsPanelItem>
    {
        #region Static Fields

        static SettingsPanelItemsContainer settingsPanelItems;
        static readonly object lockObject = new object();

        #endregion

        #region Instance

        /// <summary>
        /// Ctor
        /// </summary>
        SettingsPanelItemsContainer():base()
        {
        }

        #endregion

        #region Static Properties

        /// <summary>
        /// Returns the SettingsPanelItem container built into AldaVio
        /// </summary>
        public static SettingsPanelItemsContainer SettingsPanelItems
        {
            get
            {
                // The lock covers only this null check and creation, so two threads reading at
                // once still get one list.
                lock (lockObject)
                {
                    if (settingsPanelItems == null)
                        settingsPanelItems = new SettingsPanelItemsContainer();

                    return settingsPanelItems;
                }
            }
        }

        #endregion
    }
}
