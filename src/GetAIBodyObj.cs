/*
 * Finds the AIRig among its children in Awake, then logs that AI's senses and navigator in Start.
 */
using UnityEngine;
using RAIN.Core;

public class GetAIBodyObj : MonoBehaviour 
{
	private AIRig aiRig;

	private void Awake()
	{
		aiRig = GetComponentInChildren<AIRig>();
	}

	void Start()
	{
		// The "as" cast gives null, so null is logged, when the object is not of that basic type.
		Debug.Log(aiRig.AI.Senses as RAIN.Perception.BasicSenses);
		Debug.Log(aiRig.AI.Navigator as RAIN.Navigation.BasicNavigator);
	}
}
