/*
 * Runs A* over MapNodes, taking walkable neighbours from MapGridManagerIso. Each step cost is the
 * straight-line distance between node positions, and the same distance to the goal is the
 * heuristic. The open and closed lists are static and recreated on every call. The path comes back
 * as an ArrayList from start to goal, or null if the open list runs out.
 */
using UnityEngine;
using System.Collections;

public class MapAStar {

	public static MapPriorityQueue closedList, openList;

	private static ArrayList CalculatePath(MapNode node){

		ArrayList path = new ArrayList();

		while(node != null)
		{
			path.Add(node);
			node = node.parent;
		}

		// Parents lead from goal back to start, so the list is reversed.
		path.Reverse();
		return path;
	}

	private static float HeuristicEstimateCost(MapNode currentNode, MapNode goalNode){

		Vector3 vecCost = currentNode.position - goalNode.position;
		return vecCost.magnitude;
	}

	public static ArrayList FindPath(MapNode start, MapNode goal){

		openList = new MapPriorityQueue();

		openList.Push(start);

		start.nodeTotalCost = 0.0f;
		start.parent = null;
		start.estimatedCost = HeuristicEstimateCost(start, goal);
		
		closedList = new MapPriorityQueue();

		MapNode node = null;

		while (openList.Length != 0)
		{
			node = openList.First();

			// The goal is matched by position, not by reference.
			if(node.position == goal.position){
				return CalculatePath(node);
			}

			ArrayList neighbours = new ArrayList();

			MapGridManagerIso.Instance.GetNeighbours(node, neighbours);		
			for (int i=0; i<neighbours.Count; i++) {
				
				MapNode neighbourNode = (MapNode)neighbours[i];
				
				if(closedList.Contains(neighbourNode)){
					continue;
				}
		
				float cost = HeuristicEstimateCost(node, neighbourNode);
				float totalCost = node.nodeTotalCost + cost;
				float neighbourNodeEstCost = HeuristicEstimateCost(neighbourNode, goal);
				
				// A node not yet queued, or reached by a cheaper route, gets the new cost and
				// parent; estimatedCost stores cost so far plus the heuristic.
				if(!openList.Contains(neighbourNode) || totalCost < neighbourNode.nodeTotalCost){
					neighbourNode.nodeTotalCost = totalCost;
					neighbourNode.parent = node;
					neighbourNode.estimatedCost = totalCost + neighbourNodeEstCost;
				}
				
				if(!openList.Contains(neighbourNode)){

					openList.Push(neighbourNode);
				}
			}
		
			closedList.Push(node);
		
			openList.Remove(node);
		}

		if (node.position != goal.position) {

			return null;
		}

		return CalculatePath(node);
	}
}
