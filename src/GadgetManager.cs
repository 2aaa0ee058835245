/*
 * Derives gameplay modifiers from gadget state held in StorageManager. Each query walks every
 * value of Config.Gadget.uuids, keeps the installed gadgets and folds their attribute factors into
 * one result, starting from a neutral 1. Character walk speed takes the largest factor, while
 * money and teacher walk speed take the smallest. Only the teacher walk-speed query and
 * HasAttributeFactor also require a gadget to be activated. Results are recomputed on every call.
 */
using UnityEngine;
using System.Collections.Generic;

public class GadgetManager : Singleton<GadgetManager> {

	protected GadgetManager () {
	}

    /// <summary>
    /// Builds a new list on each call by fetching the storage for every uuid value, in enum order.
    /// </summary>
    public List<GadgetStorage> GetInstalledGadgets() {
        List<GadgetStorage> installedGadgets = new List<GadgetStorage>();

        foreach (Config.Gadget.uuids uuid in System.Enum.GetValues(typeof(Config.Gadget.uuids))) {
            GadgetStorage tmpGadget = StorageManager.Instance.GetGadgetStorage(uuid);
            if(tmpGadget.IsInstalled()) {
                installedGadgets.Add(tmpGadget);
            }
        }

        return installedGadgets;
    }

    /// <summary>
    /// Unlike GetInstalledGadgets, this does not filter by installation.
    /// </summary>
    public List<GadgetStorage> GetGadgetsByGadgetType(Config.Gadget.types gadgetType) {
        List<GadgetStorage> gadgets = new List<GadgetStorage>();

        foreach (Config.Gadget.uuids uuid in System.Enum.GetValues(typeof(Config.Gadget.uuids))) {
            GadgetStorage tmpGadget = StorageManager.Instance.GetGadgetStorage(uuid);
            if(tmpGadget.GetGadgetType() == gadgetType) {
                gadgets.Add(tmpGadget);
            }
        }

        return gadgets;
    }
    
    /// <summary>
    /// Returns the gadget itself, not its factor: the one with the lowest money factor below 1 that
    /// affects the location, or null if none is below 1. Example: factors 0.8 and 0.5 give the 0.5
    /// gadget; a lone 1.2 gives null. On a tie the first one found is kept.
    /// </summary>
    public GadgetStorage GetMoneyFactorGadget(Config.Location.uuids location) {
        float currentFactorValue = 1f;
        GadgetStorage activeMoneyGadget = null;
        foreach (GadgetStorage gadget in this.GetInstalledGadgets()) {
            if(gadget.HasAttributeFactor(Config.Gadget.attribute.Money) && gadget.IsAffectingLocation(location)) {

                Dictionary<Config.Gadget.attribute, float> gadgetAttributeFactorDictionary = gadget.GetAttributeFactorDictionary();
                if(gadgetAttributeFactorDictionary[Config.Gadget.attribute.Money] < currentFactorValue) {
                    currentFactorValue = gadgetAttributeFactorDictionary[Config.Gadget.attribute.Money];
                    activeMoneyGadget = gadget;
                }

            }
        }

        return activeMoneyGadget;
    }

    /// <summary>
    /// Only factors above 1 can change the result, so a gadget with 0.7 leaves the speed at 1.
    /// </summary>
    public float GetWalkSpeedFactor(Config.Character.uuids character) {
        float currentFactorValue = 1f;
        foreach (GadgetStorage gadget in this.GetInstalledGadgets()) {
            if(gadget.HasAttributeFactor(Config.Gadget.attribute.WalkSpeed) && gadget.IsAffectingCharacter(character)) {

                Dictionary<Config.Gadget.attribute, float> gadgetAttributeFactorDictionary = gadget.GetAttributeFactorDictionary();
                if(gadgetAttributeFactorDictionary[Config.Gadget.attribute.WalkSpeed] > currentFactorValue) {
                    currentFactorValue = gadgetAttributeFactorDictionary[Config.Gadget.attribute.WalkSpeed];
                }

            }
        }

        return currentFactorValue;
    }

    /// <summary>
    /// attributeGreaterThan picks the direction: true keeps the largest factor above 1, false the
    /// smallest below 1. Example with factors 1.5 and 0.5: true gives 1.5, false gives 0.5. No
    /// location, character or activation filter applies here.
    /// </summary>
    public float GetAttributeFactor(Config.Gadget.attribute attribute, bool attributeGreaterThan = true) {
        float currentFactorValue = 1f;

        foreach (GadgetStorage gadget in this.GetInstalledGadgets()) {
            if(gadget.HasAttributeFactor(attribute)) {

                Dictionary<Config.Gadget.attribute, float> gadgetAttributeFactorDictionary = gadget.GetAttributeFactorDictionary();
                // && binds tighter than ||, so each side pairs its direction flag with its own
                // comparison.
                if(attributeGreaterThan && gadgetAttributeFactorDictionary[attribute] > currentFactorValue || !attributeGreaterThan && gadgetAttributeFactorDictionary[attribute] < currentFactorValue) {
                    currentFactorValue = gadgetAttributeFactorDictionary[attribute];
                }

            }
        }

        return currentFactorValue;
    }

    /// <summary>
    /// Only factors below 1 count, so the result is never above 1.
    /// </summary>
    public float GetTeacherWalkSpeedFactor() {
        float currentFactorValue = 1f;
        foreach (GadgetStorage gadget in this.GetInstalledGadgets()) {
            if(gadget.HasAttributeFactor(Config.Gadget.attribute.WalkSpeed) && gadget.IsAffectingTeachers() && gadget.IsActivated()) {

                Dictionary<Config.Gadget.attribute, float> gadgetAttributeFactorDictionary = gadget.GetAttributeFactorDictionary();
                if(gadgetAttributeFactorDictionary[Config.Gadget.attribute.WalkSpeed] < currentFactorValue) {
                    currentFactorValue = gadgetAttributeFactorDictionary[Config.Gadget.attribute.WalkSpeed];
                }

            }
        }

        return currentFactorValue;
    }

    /// <summary>
    /// Returns on the first installed and activated gadget that carries the attribute, whatever its
    /// factor.
    /// </summary>
    public bool HasAttributeFactor(Config.Gadget.attribute attribute) {

        foreach (GadgetStorage gadget in this.GetInstalledGadgets()) {
            if(gadget.HasAttributeFactor(attribute) && gadget.IsActivated()) {
                return true;
            }
        }

        return false;
    }
}
