using UnityEngine;
using System;
using System.Collections.Generic;

/**
* This Script is helper class for the Mapeditor.
*
* @category    ClassroomScene
* @package     MapEditor
*/
public class MapEditorHelper {


	/**
	 * create a unique name to differentiate from same objects
	 * 
	 * @return string
	 */
	public static string CreateUniqueName(string defaultName, GameObject roomObject) {
		// The instance id is unique among live objects in a session, so equal default names still
		// give distinct results.
		return defaultName + "_" + roomObject.gameObject.GetInstanceID();
	}
		
		
		
	/**
	 * parses the target need string to list with contains categories and points
	 * 
	 * @return List
	 */
	public static List<Dictionary<Config.Classroom.testPointCategories, int> > ParseNeedStringToList(string needString) {
		
		List<Dictionary<Config.Classroom.testPointCategories, int> > needList = new List<Dictionary<Config.Classroom.testPointCategories, int> >();
		
		// Expected format per row is "index|Cat:points#Cat:points". Anything after a second '|' is
		// ignored.
		string[] rows = needString.Split('\n');

		
		if(rows.Length > 0) {
			
			for(int i = 0; i < rows.Length; i++) {
				
				string row = rows[i];
				
				// Rows of length 0 or 1, such as the empty piece after a trailing newline, are
				// skipped.
				if(row.Length > 1) {
					string[] columns = row.Split('|');
					
					// A row with no '|' throws IndexOutOfRangeException here. A subcolumn with no
					// ':' throws on stub[1] below.
					string[] subColumns = columns[1].Split('#');
					
					
					Dictionary<Config.Classroom.testPointCategories, int> test = new Dictionary<Config.Classroom.testPointCategories, int>();
					
					for(int j = 0; j < subColumns.Length; j++) {
						string[] stub = subColumns[j].Split(':');
						
						int categoryPoints = Convert.ToInt32(stub[1]);

						Config.Classroom.testPointCategories testPointCategory = Parse.StringToEnum<Config.Classroom.testPointCategories>(stub[0]);

						// The same category twice in one row throws on Add.
						test.Add(testPointCategory, categoryPoints);
					}
					
					
					needList.Add(test);
				}
				
			}
		}
		
		return needList;
	}
	
	
	
	
	/**
	 * parse needs from lists to string
	 * 
	 * @return string
	 */
	public static string ParseNeedListToString(List<List<Dictionary<Config.Classroom.testPointCategories, int> > > needList) {
		
		string needString = string.Empty;
		
		
		for(int i = 0; i < needList.Count; i++) {
			
			// Rows are numbered from 1, for example "1|A:1#B:12\n".
			needString = needString + (i+1) + "|";
			

			for(int j = 0; j < needList[i].Count; j++) {

				foreach(KeyValuePair<Config.Classroom.testPointCategories, int> entry in needList[i][j]) {

					if(j > 0) {
						needString += "#";
					}

					needString += entry.Key.ToString() + ":" + entry.Value;
				}
			}

			// This is always true inside the loop, so every row, the last included, ends with a
			// newline.
			if(i < needList.Count) {
				needString += "\n";
			}
				
		}
		

		return needString;
	}
}
