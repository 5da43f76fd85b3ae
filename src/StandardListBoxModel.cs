/*
 * A list box model whose data is the IList given at construction, returned as the same reference
 * by GetData and IList.
 */
using System.Collections;

namespace quavono
{
	public class StandardListBoxModel : ListBoxModel
	{
		private IList _List;

		public StandardListBoxModel(IList aIList)
		{
			_List = aIList;
		}

		public override IList GetData()
		{
			return _List;
		}

		public IList IList
		{
			get
			{
				return _List;
			}
		}
	}
}
