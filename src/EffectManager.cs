/*
 * Hands out visual effects in two ways. Component effects are found or added on a target by
 * building the component name "Effect" plus a uuids name. Prefab effects are loaded through
 * ResourceManager from "Prefabs/Effects/" plus a kind prefix and the caller's type string, then
 * instantiated. Particle and hover effects are parented directly to the given transform and take
 * its local scale, while text and animation effects receive the transform through
 * SetParentTransform. The fullscreen effect always goes on the object tagged FullscreenEffect
 * found at Start.
 */
using UnityEngine;

public class EffectManager : Singleton<EffectManager> {

    public enum uuids {
        Blinking,
        FlyingTexture,
        Fullscreen
    }

    private GameObject fullscreenEffect;

    protected EffectManager(){ 
    }

    private void Start() {
        this.fullscreenEffect = GameObject.FindGameObjectWithTag("FullscreenEffect");
    }

    /// <summary>
    /// An existing component is reused, so repeated calls on the same object return the same
    /// instance. Example: Blinking resolves to the component named EffectBlinking.
    /// </summary>
    private Component LoadEffect(GameObject targetObject, EffectManager.uuids effectUuid){

        string componentName = "Effect" + effectUuid.ToString();
        Component effect = targetObject.GetComponent(componentName);
        if(effect == null){
            effect = targetObject.AddComponent(componentName);
        }

        return effect;

    }

    public EffectBlinking LoadBlinking(GameObject targetObject){
        return this.LoadEffect(targetObject, EffectManager.uuids.Blinking) as EffectBlinking;
    }

    public EffectFullscreen LoadFullscreenEffect(){
        // Relies on Start having found the tagged object; before Start the field is still null.
        return this.LoadEffect(this.fullscreenEffect, EffectManager.uuids.Fullscreen) as EffectFullscreen;
    }

    public EffectParticleEmitter LoadParticleEmitter(string type, Transform parentTransform) {

        Object effectObject = Singleton<ResourceManager>.Instance.GetObject("Prefabs/Effects/EffectParticleEmitter" + type);
        GameObject effect = Instantiate(effectObject) as GameObject;
        EffectParticleEmitter effectScript = effect.GetComponent<EffectParticleEmitter>();

        // Scale is copied before parenting; the instance is then renamed to the prefab's name,
        // dropping the "(Clone)" suffix Instantiate adds.
        effect.transform.localScale = parentTransform.localScale;
        effect.transform.parent = parentTransform;

        effect.name = effectObject.name;

        return effectScript;

    }

    public EffectHover LoadHoverEffect(string type, Transform parentTransform) {

        Object effectObject = Singleton<ResourceManager>.Instance.GetObject("Prefabs/Effects/EffectHover" + type);
        GameObject effect = Instantiate(effectObject) as GameObject;
        EffectHover effectScript = effect.GetComponent<EffectHover>();

        effect.transform.localScale = parentTransform.localScale;
        effect.transform.parent = parentTransform;

        effect.name = effectObject.name;

        return effectScript;

    }

    public EffectText LoadTextEffect(string type, Transform parentTransform){
        Object effectObject = Singleton<ResourceManager>.Instance.GetObject("Prefabs/Effects/EffectText" + type);
        GameObject effect = Instantiate(effectObject) as GameObject;
        EffectText effectScript = effect.GetComponent<EffectText>();

        effect.name = effectObject.name;
        effectScript.SetParentTransform(parentTransform);

        return effectScript;
    }

    public EffectAnimation LoadAnimationEffect(string type, Transform parentTransform) {
        // Unlike particle and hover effects, no scale is copied here; placement is left to
        // SetParentTransform.
        Object effectObject = Singleton<ResourceManager>.Instance.GetObject("Prefabs/Effects/EffectAnimation" + type);
        GameObject effect = Instantiate(effectObject) as GameObject;
        EffectAnimation effectScript = effect.GetComponent<EffectAnimation>();

        effect.name = effectObject.name;
        effectScript.SetParentTransform(parentTransform);

        return effectScript;
    }

}
