/*
 * Compares list-box data by delegating to a DataComparer that the registry builds for the model's
 * data type. Assigning Model rebuilds that comparer, and assigning null leaves no comparer.
 */
namespace quavono
{
	public class ListBoxDataComparer
	{
		private DataComparer _Comparer;
		private ListBoxModel _Model;
		public ListBoxDataComparer()
		{
		}
		public virtual int Compare(object aObject1, object aObject2)
		{
			return _Comparer.Compare(aObject1, aObject2);
		}
		public ListBoxModel Model
		{ get
			{
				return _Model;
			}
			set
			{
				_Comparer=null;
				_Model=value;
				if(_Model!=null)
				{
					_Comparer=DataComparerRegistry.CreateDataComparer(_Model.GetDataType());
				}
			}
		}
	}
}
