// Stand-in for the RAIN AI classes that the game's scripts use, written from their calls: the AI with
// its senses and navigator, the rig, custom actions and elements, and entities that can be switched off.
using System;
using UnityEngine;

namespace RAIN.Core
{
	public class AI
	{
		public RAIN.Perception.BasicSenses Senses = new RAIN.Perception.BasicSenses();
		public RAIN.Navigation.BasicNavigator Navigator = new RAIN.Navigation.BasicNavigator();
	}

	public class AIRig : MonoBehaviour
	{
		public AI AI = new AI();
	}

	public class CustomAIElement
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class RAINElementAttribute : Attribute
	{
		public RAINElementAttribute(string name) { }
	}
}

namespace RAIN.Action
{
	using RAIN.Core;

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class RAINActionAttribute : Attribute
	{
	}

	// A behaviour-tree node: Start, then Execute each tick until it answers other than RUNNING, then Stop.
	public class RAINAction
	{
		public enum ActionResult { SUCCESS, FAILURE, RUNNING }

		public virtual void Start(AI ai) { }
		public virtual ActionResult Execute(AI ai) { return ActionResult.SUCCESS; }
		public virtual void Stop(AI ai) { }
	}
}

namespace RAIN.Serialization
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class RAINSerializableClassAttribute : Attribute
	{
	}
}

namespace RAIN.Entities
{
	public class Entity
	{
		public bool IsActive = true;
	}

	public class EntityRig : MonoBehaviour
	{
		public Entity Entity = new Entity();
	}
}

namespace RAIN.Perception
{
	public class BasicSenses
	{
	}
}

namespace RAIN.Navigation
{
	public class BasicNavigator
	{
	}
}
