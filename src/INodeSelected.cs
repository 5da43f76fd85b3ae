        /*
         * Single callback that is handed a TreeViewNode.
         */
        namespace quavono {
            public interface INodeSelected {
                void NodeSelected(TreeViewNode aNode);
            }
        }
