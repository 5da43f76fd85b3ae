/*
 * Typed list of radio buttons that throws on a null button, on adding one already present, and on
 * removing one not present, so each Add must be matched by exactly one Remove.
 */
using System;
using System.Collections;

namespace quavono {
	public class RadioButtonCollection : CollectionBase {
		//interface
		public void Add(RadioButton aRadioButton) {
			if (aRadioButton == null) {
				throw new Exception(this.GetType().FullName + string.Format(".Add(): aRadioButton is null"));
			}
			if (InnerList.Contains(aRadioButton)) {
				throw new Exception(this.GetType().FullName + string.Format(".Add(): {0} already in collection.", aRadioButton.GetType().Name));
			}
			InnerList.Add(aRadioButton);
		}
		public void Remove(RadioButton aRadioButton) {
			if (aRadioButton == null) {
				throw new Exception(this.GetType().FullName + string.Format(".Remove(): aRadioButton is null"));
			}
			if (!InnerList.Contains(aRadioButton)) {
				throw new Exception(this.GetType().FullName + string.Format(".Remove(): {0} not in collection.", aRadioButton.GetType().Name));
			}
			InnerList.Remove(aRadioButton);
		}
		/// <summary>
		/// Returns -1 for a button not in the list.
		/// </summary>
		public int IndexOf(RadioButton aRadioButton) {
			return InnerList.IndexOf(aRadioButton);
		}

		//properties
		new public RadioButton this[int aIndex] {
			// Read-only typed indexer that hides CollectionBase's own; an out-of-range index
			// throws from the inner list.
			get {
				return (RadioButton)InnerList[aIndex];
			}
		}

	}
}
