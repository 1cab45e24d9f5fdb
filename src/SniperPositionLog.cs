/*
 * A RAIN action that only forwards start and stop to its base and returns success each time it
 * executes.
 */
using RAIN.Action;
using RAIN.Core;

	[RAINAction]
	public class SniperPositionLog : RAINAction
	{
		public SniperPositionLog()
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
