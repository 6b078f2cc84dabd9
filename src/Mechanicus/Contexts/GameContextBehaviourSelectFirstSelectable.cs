/*
 * A context behaviour that asks ControllerManager to auto-select an object on Enable, and does
 * nothing on Disable or RemoveLayer.
 */
using ZenveVik.GameSystems.Contexts;

namespace Mechanicus.Contexts
{
	public class GameContextBehaviourSelectFirstSelectable : GameContextBehaviour
	{
		public GameContextBehaviourSelectFirstSelectable()
		{
		}

		public override void Enable(GameContextSystem.INDEX index)
		{
			Mechanicus.Dungeon.Data.Libraries.ControllerManager.AutoSelectObject();
		}

		public override void Disable(GameContextSystem.INDEX index)
		{
		}

        public override void RemoveLayer()
        {
        }
	}
}
