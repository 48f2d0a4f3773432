// Stand-in for the adventure framework (namespace AC): actions, action lists run in order, and the
// player's menus, which the host turns on and off.
using System.Collections.Generic;

namespace AC
{
	public enum ActionCategory
	{
		Custom
	}

	public class Action
	{
		public bool isDisplayed;
		public ActionCategory category;
		public string title;
		public string description;

		public virtual float Run()
		{
			return 0f;
		}
	}

	public class ActionListAsset
	{
		public List<Action> actions = new List<Action>();
	}

	public static class AdvGame
	{
		public static void RunActionListAsset(ActionListAsset actionListAsset)
		{
			foreach (Action action in actionListAsset.actions)
				action.Run();
		}
	}

	public class PlayerMenus
	{
		public bool pauseMenuIsOn;

		public bool ArePauseMenusOn()
		{
			return pauseMenuIsOn;
		}
	}

	public static class KickStarter
	{
		public static PlayerMenus playerMenus = new PlayerMenus();
	}
}
