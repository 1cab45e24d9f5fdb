/*
 * Holds a list of enemy GameObjects for other code to use.
 */
using UnityEngine;
using System.Collections.Generic;

public class MissionCompleteManager : MonoBehaviour 
{
	public List<GameObject> listOfEnemies = new List<GameObject>();
}
