/*
 * A RAIN action that passes start and stop to the base class and reports success on every Execute
 * call.
 */
using RAIN.Action;
using RAIN.Core;

	[RAINAction]
	public class DetectAnyAspect : RAINAction
	{
		public DetectAnyAspect()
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
