/*
 * Keeps nodes in an ArrayList that is re-sorted after each Push and Remove, so First gives the
 * smallest node by MapNode's own comparison, or null when empty.
 */
using UnityEngine;
using System.Collections;


public class MapPriorityQueue {
	
	private ArrayList nodes = new ArrayList();
	
	public int Length{
		get{
			return this.nodes.Count;
		}
	}
	
	public bool Contains(object node){
		return nodes.Contains(node);
	}
	
	public MapNode First(){
		
		if(nodes.Count > 0){
			return (MapNode)nodes[0];
		}
		
		return null;
	}
	
	public void Push(MapNode node){
		nodes.Add(node);
		nodes.Sort();
	}
	
	public void Remove(MapNode node){
		nodes.Remove(node);
		nodes.Sort();
	}
}
