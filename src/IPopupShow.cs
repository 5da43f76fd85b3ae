        /*
         * Four parameterless hooks, a Before and an After for both Show and Hide.
         */
        namespace quavono {

            public interface IPopupShow {
                void BeforeShow();
                void AfterShow();
                void BeforeHide();
                void AfterHide();
            }
        }
