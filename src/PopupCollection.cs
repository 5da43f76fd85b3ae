/*
 * An ordered list of Popup objects that refuses duplicates. Add throws when the popup is already
 * present, and Remove throws when it is absent; each message names the collection type and the
 * popup's type. The indexer is read-only and casts each stored item back to Popup.
 */
using System;
using System.Collections;

namespace quavono {

  public class PopupCollection : CollectionBase {

    #region Construction

      #region Methods

        public void Add(Popup aPopup) {
          if (InnerList.Contains(aPopup)) throw new Exception(
            this.GetType().FullName + String.Format(".Add(): {0} already in collection.", aPopup.GetType().Name)
          );
          InnerList.Add(aPopup);
        }
        
        /// <summary>
        /// The copy holds the same popup objects in the same order, not new ones, so Add never
        /// throws here.
        /// </summary>
        public PopupCollection Clone() {
          PopupCollection lResult = new PopupCollection();
          foreach (Popup lPopup in this) lResult.Add(lPopup);
          return lResult;
        }

        public bool Contains(Popup aPopup) {
          return InnerList.Contains(aPopup);
        }

        public int IndexOf(Popup aPopup) {
          return InnerList.IndexOf(aPopup);
        }

        public void Remove(Popup aPopup) {
          if (!InnerList.Contains(aPopup)) throw new Exception(
            this.GetType().FullName + String.Format(".Remove(): {0} not in collection.", aPopup.GetType().Name)
          );
          InnerList.Remove(aPopup);
        }

      #endregion

      #region Properties

        public Popup this[int aIndex] {
          get {
            return (Popup)InnerList[aIndex];
          }
        }

      #endregion

    #endregion

  }

}
