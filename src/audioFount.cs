/*
 * A RAIN action with a public AI field named sensor; Execute always succeeds, and start and stop
 * defer to the base.
 */
using RAIN.Action;
using RAIN.Core;

	[RAINAction]
	public class audioFount : RAINAction
	{
		public AI sensor;

		public audioFount()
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
