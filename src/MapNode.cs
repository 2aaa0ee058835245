using UnityEngine;
using System;

/// <summary>
/// One cell of the MapGridManagerIso grid as MapAStar searches it. MapPriorityQueue sorts its
/// nodes with ArrayList.Sort, so nodes compare by estimatedCost, the cheapest first.
/// </summary>
public class MapNode : IComparable {

	public Vector3 position;

	/// <summary>
	/// Cost of the way from the start to this node.
	/// </summary>
	public float nodeTotalCost;

	/// <summary>
	/// nodeTotalCost plus the straight distance left to the goal.
	/// </summary>
	public float estimatedCost;

	/// <summary>
	/// The node this one was reached from; null at the start of a path.
	/// </summary>
	public MapNode parent;

	public bool isObstacle;

	public MapNode(Vector3 position){
		this.position = position;
	}

	public void MarkAsObstacle(){
		isObstacle = true;
	}

	public void DeselectAsObstacle(){
		isObstacle = false;
	}

	public int CompareTo(object other){
		return estimatedCost.CompareTo(((MapNode) other).estimatedCost);
	}
}
