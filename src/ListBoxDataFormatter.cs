/*
 * Formats list-box data for display by delegating to a DataFormatter that the registry builds for
 * the model's data type. Assigning Model rebuilds that formatter, and assigning null leaves no
 * formatter.
 */
namespace quavono
{
	public class ListBoxDataFormatter
	{
		private DataFormatter _Formatter;
		private ListBoxModel _Model;
		public ListBoxDataFormatter()
		{
		}
		public virtual string Format(object aData, string aFormat)
		{
			return _Formatter.Format(aData, aFormat);
		}
		public ListBoxModel Model
		{ get
			{
				return _Model;
			}
			set
			{
				_Formatter=null;
				_Model=value;
				if(_Model!=null)
				{
					_Formatter=DataFormatterRegistry.CreateDataFormatter(_Model.GetDataType());
				}
			}
		}
	}
}
