/*
 * Remembers which UI object was selected when a context is disabled and selects it again when the
 * context is enabled. Disable records the EventSystem's current selection, Enable hands it to
 * ControllerManager.SetSelectedObject with frameToWait, and RemoveLayer forgets it. If the saved
 * Selectable is no longer interactable, or its navigation is off, Enable picks the nearest usable
 * Selectable by world distance instead.
 */
namespace Mechanicus.Contexts
{
	using UnityEngine;
	using UnityEngine.UI;
	using I2.Loc;
	using ZenveVik.GameSystems.Contexts;
	using Mechanicus.UI;
	using Sirenix.OdinInspector;

	public class GameContextBehaviourSelectableSave : GameContextBehaviour
	{
		[ShowInInspector]
		private GameObject selectable;
		[ShowInInspector]
		private int frameToWait;

		public GameContextBehaviourSelectableSave(int frameToWait = 0)
		{
			this.frameToWait = frameToWait;
		}

		public override void Enable(GameContextSystem.INDEX index)
		{
			// Nothing has been saved yet, or RemoveLayer cleared it, so the current selection is
			// left as it is.
			if (selectable == null)
				return;

			Selectable previousSelectable = selectable.GetComponent<Selectable>();
			if (previousSelectable == null)
				return;

			// Nearest-usable fallback: with candidates 3 and 1.5 units away, the one at 1.5 wins.
			// Candidates that are not interactable or have navigation set to None are skipped. If
			// none qualify, the selection stays unchanged.
			if (!previousSelectable.interactable || previousSelectable.navigation.mode == Navigation.Mode.None)
			{
				Selectable closestSelectable = null;
				if(Selectable.allSelectables != null && Selectable.allSelectables.Count > 0)
				{
					Selectable[] selectables = Mechanicus.Dungeon.Data.Libraries.ControllerManager.GetAllSelectables();

					float distance = float.MaxValue;
					for(int i = 0; i < selectables.Length; i++)
					{
						var it = selectables[i];
						if (!it.interactable || it.navigation.mode == Navigation.Mode.None)
							continue;

						float curDistance = Vector3.Distance(previousSelectable.transform.position, it.transform.position);
						if (curDistance < distance)
						{
							closestSelectable = it;
							distance = curDistance;
						}
					}
				}

				if(closestSelectable != null)
					Mechanicus.Dungeon.Data.Libraries.ControllerManager.SetSelectedObject(closestSelectable.gameObject, frameToWait);
			}
			else
				Mechanicus.Dungeon.Data.Libraries.ControllerManager.SetSelectedObject(selectable, frameToWait);
		}

		/// <summary>
		/// The selection is saved only when an EventSystem exists, so the previously saved object
		/// survives otherwise.
		/// </summary>
		public override void Disable(GameContextSystem.INDEX index)
		{
			if (UnityEngine.EventSystems.EventSystem.current != null)
				selectable = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;
		}

		public override void RemoveLayer()
		{
			selectable = null;
		}
	}
}
