/*
 * A ScrollRefresher whose pan refresh just calls Refresh on the scroll box's pan.
 */
namespace quavono
{
	public class SimpleScrollRefresher : ScrollRefresher {

		public SimpleScrollRefresher(ScrollBox aScrollBox) : base(aScrollBox){
		}

		protected override void RefreshPan() {
			ScrollBox.Pan.Refresh();
		}
    }
}
