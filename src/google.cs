/*
 * A RAIN action whose Execute always returns success; Start and Stop only call the base versions.
 */
using RAIN.Action;
using RAIN.Core;

	[RAINAction]
	public class google : RAINAction
	{
		public google()
		{
		}

		public override void Start(AI ai)
		{
			base.Start(ai);
		}

		public override RAIN.Action.RAINAction.ActionResult Execute(AI ai)
		{
			return RAINAction.ActionResult.SUCCESS;
		}

		public override void Stop(AI ai)
		{
			base.Stop(ai);
		}
	}
