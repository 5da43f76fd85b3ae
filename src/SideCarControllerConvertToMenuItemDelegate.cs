        namespace quavono {
            /// <summary>
            /// Callback that is handed the SideCarController concerned.
            /// </summary>
            public delegate void SideCarControllerConvertToMenuItemDelegate(SideCarController aSideCarController);
        }
