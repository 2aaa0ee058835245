/*
 * Averages per-frame rates over each interval and writes the result to a label, coloured red below
 * 10, yellow below 30 and white otherwise; it disables itself if no label is assigned.
 */
using UnityEngine;

public class FPS : CCMonoBehaviour{
	
	public UILabel uiLabel;
	public float updateInterval = 0.5f;
	
	float accum	= 0; 
	int frames	= 0; 
	float timeleft;
	
	
	void Start()
	{
		if (!uiLabel)
		{ 
			enabled = false; 
			return; 
		} 
		
		timeleft = updateInterval;  
	}
	
	void Update() 
	{
		timeleft -= Time.deltaTime;
		// Adds the scaled per-frame rate, so a timeScale of 0.5 at 60 real frames per second adds
		// 30 for each frame.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
		
		if( timeleft <= 0.0 )
		{
			float fps = accum/frames;
			string format = System.String.Format("{0:F2} FPS", fps);
			uiLabel.text = format;
			
			if(fps < 10){
				uiLabel.material.color = Color.red;
			}else if(fps < 30){
				uiLabel.material.color = Color.yellow;
			}else{
				uiLabel.material.color = Color.white;
			}
            timeleft = updateInterval;
            accum = 0.0f;
			frames = 0;
		}
	
	}
}
