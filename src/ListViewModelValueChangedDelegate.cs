    /*
     * The argument order is column index, then row index, then an object, with the column first.
     */
    namespace quavono {

        public delegate void ListViewModelValueChangedDelegate(int aColumnIndex, int aRowIndex, object aData);
    }
