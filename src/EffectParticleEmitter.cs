/*
 * Spawns copies of an EffectParticle template, spawnRate per second, as children of its own
 * object. Update creates at most one clone per frame, once the interval since the last spawn has
 * passed. StartEffect and StopEffect switch spawning on and off, and SetDepth pushes a new depth
 * to every live particle through OnDepthChanged.
 */
using UnityEngine;

public class EffectParticleEmitter : CCMonoBehaviour {
	public float spawnRate;
	public bool timeScaleAffected;
	public EffectParticle effectParticle;
	
	public delegate void DepthChanged(int depth);
	public event DepthChanged OnDepthChanged;
	
	private bool started;
	private int spawnCount;
	private int depth;
	private float lastSpawn;
	private Vector3 spawnPosition;
	
	private void Update() {
		if (!Singleton<GameManager>.Instance.IsPaused() && started && Singleton<TimeManager>.Instance.GetTime(!timeScaleAffected) >= GetSpawnTime()) {
			EffectParticle clone = Instantiate(effectParticle) as EffectParticle;
			// The integer Random.Range excludes its maximum, so each clone's depth is 0 to 9 above
			// the emitter's.
			clone.SetDepth(depth + Random.Range(0, 10));
			clone.SetTimeScaleAffected(timeScaleAffected);
			clone.SetParticleEmitter(this);
			clone.transform.parent = gameObject.transform;
			clone.transform.localPosition = new Vector3(0f, 0f, 0f);
			clone.transform.localScale = gameObject.transform.localScale;
			clone.name = effectParticle.name + spawnCount;
			clone.StartEffect();
			
			lastSpawn = Singleton<TimeManager>.Instance.GetTime(!timeScaleAffected);
			spawnCount ++;
		}
	}
	
	public void StartEffect() {
		// lastSpawn is set one interval back so the first particle appears on the next Update;
		// spawnRate 4 started at time 2 gives lastSpawn 1.75 and a spawn time of 2.
		lastSpawn = Singleton<TimeManager>.Instance.GetTime(!timeScaleAffected) - 1f / spawnRate;
		started = true;
	}
	
	public bool IsStarted() {
		return started;
	}
	
	public void StopEffect() {
		started = false;
		// Destruction waits one particle lifetime so the child particles already spawned can
		// finish before the emitter takes them with it.
		SafeInvoke("DestroyEmitter", effectParticle.lifetime);
	}
	
	public void PauseEffect() {
		started = false;
	}
	
	private void DestroyEmitter() {
		Destroy(gameObject);
	}
	
	public void SetDepth(int depth) {
		this.depth = depth;
		if (OnDepthChanged != null) {
			OnDepthChanged(this.depth);
		}
	}
	
	public void SetSpawnPosition(Vector3 spawnPosition) {
		if (gameObject != null) {
			gameObject.transform.position = spawnPosition;
		}
	}
	
	private float GetSpawnTime() {
		return lastSpawn + 1f / spawnRate;
	}
}
