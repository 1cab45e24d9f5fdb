/*
 * A RAIN action that calls the base Start and Stop and answers every Execute with success.
 */
using RAIN.Action;
using RAIN.Core;

	[RAINAction]
	public class moveLog : RAINAction
	{
		public moveLog()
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
