    namespace quavono {
        /// <summary>
        /// Receives an ApplicationForm, then the new MenuModel, then the old one.
        /// </summary>
        public delegate void MenuModelChangedDelegate(ApplicationForm aForm, MenuModel aNewMenuModel, MenuModel aOldMenuModel);
    }
