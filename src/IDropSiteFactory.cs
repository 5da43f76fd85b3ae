        /*
         * BeforeDrag and AfterDrag each receive a DragDroid.
         */
        namespace quavono {
            public interface IDropSiteFactory {
                void BeforeDrag(DragDroid aDragDroid);
                void AfterDrag(DragDroid aDragDroid);
            }
        }
