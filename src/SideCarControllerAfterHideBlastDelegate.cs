    namespace quavono {
        /// <summary>
        /// Callback that is handed a SideCarController.
        /// </summary>
        public delegate void SideCarControllerAfterHideBlastDelegate(SideCarController aSideCarController);
    }
