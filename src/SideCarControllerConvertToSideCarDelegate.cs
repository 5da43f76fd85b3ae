    namespace quavono {

        /// <summary>
        /// Callback that receives a SideCarController and returns nothing.
        /// </summary>
        public delegate void SideCarControllerConvertToSideCarDelegate(SideCarController aSideCarController);
    }
