// Stand-in for two things Unity's editor and serializer do: Instantiate's deep copy of an object tree
// (inspector fields copied, references inside the copy pointed at the copy), and the inspector wiring
// of a scene or prefab, which here is a blank placeholder for each unwired reference field.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Cloner
	{
		internal static Object Clone(Object original) {
			if (ReferenceEquals(original, null)) {
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null) {
				Object asset = (Object)Activator.CreateInstance(original.GetType(), true);
				CopyFields(original, asset, new Dictionary<Object, Object>(), true);
				asset.name = original.name;
				return asset;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			PlayerLoop.Suspend();
			try {
				GameObject copy = CopyTree(source, null, map);
				foreach (KeyValuePair<Object, Object> pair in map.ToList()) {
					if (pair.Key is Component) {
						CopyFields(pair.Key, pair.Value, map, false);
					}
				}
				copy.name = source.name + "(Clone)";
				// Unlike Unity, whose copy leaves an empty reference field null, each empty
				// reference field of the game's scripts in the copy gets a blank placeholder here,
				// unless the prefab file marked it "none".
				Placeholders.Fill(copy);
			}
			finally {
				PlayerLoop.Resume();
			}
			return map[original];
		}

		private static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map) {
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.unwired = source.unwired;
			map[source] = copy;
			map[source.transform] = copy.transform;
			if (parent != null) {
				copy.transform.SetParentRaw(parent);
			}
			copy.SetActiveRaw(source.activeSelf);
			foreach (Component component in source.components.Skip(1)) {
				Component clone = (Component)Activator.CreateInstance(component.GetType(), true);
				clone.gameObjectRef = copy;
				copy.components.Add(clone);
				map[component] = clone;
				PlayerLoop.ComponentAdded(clone);
			}
			foreach (Transform child in source.transform.children.ToList()) {
				CopyTree(child.gameObject, copy.transform, map);
			}
			return copy;
		}

		/// <summary>Fields Unity serializes: public or [SerializeField], not static, not [NonSerialized].</summary>
		internal static IEnumerable<FieldInfo> SerializedFields(Type type) {
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; t != null && t != typeof(Object); t = t.BaseType) {
				foreach (FieldInfo field in t.GetFields(flags)) {
					if (field.IsInitOnly || field.IsNotSerialized || typeof(Delegate).IsAssignableFrom(field.FieldType)) {
						continue;
					}
					if (field.IsPublic || field.IsDefined(typeof(SerializeField), false)) {
						yield return field;
					}
				}
			}
		}

		private static void CopyFields(Object from, Object to, Dictionary<Object, Object> map, bool everything) {
			foreach (FieldInfo field in SerializedFields(from.GetType())) {
				object value = field.GetValue(from);
				if (value == null || value is string || field.FieldType.IsValueType) {
					field.SetValue(to, value);
				}
				else if (value is Object reference) {
					field.SetValue(to, map.TryGetValue(reference, out Object mapped) ? mapped : reference);
				}
				else if (value is Array array) {
					Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
					for (int i = 0; i < array.Length; i++) {
						copy.SetValue(Remap(array.GetValue(i), map), i);
					}
					field.SetValue(to, copy);
				}
				else if (value is IList list && field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(List<>)) {
					IList copy = (IList)Activator.CreateInstance(field.FieldType);
					foreach (object item in list) {
						copy.Add(Remap(item, map));
					}
					field.SetValue(to, copy);
				}
				else if (everything) {
					field.SetValue(to, value);
				}
			}
		}

		private static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		/// <summary>An item of a copied list or array. A plain object in it (a button's event
		/// delegate) is copied by value, as Unity serializes it, with its references into the copy
		/// pointed at the copy.</summary>
		private static object Remap(object value, Dictionary<Object, Object> map) {
			if (value == null || value is Object || value is string || value.GetType().IsValueType) {
				return value is Object reference && map.TryGetValue(reference, out Object mapped) ? mapped : value;
			}
			// MemberwiseClone copies one level only: a plain object nested inside the item stays
			// shared with the original, while Unity copies serialized nested data by value.
			object copy = memberwiseClone.Invoke(value, null);
			foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
				if (field.GetValue(copy) is Object inner && map.TryGetValue(inner, out Object innerMapped)) {
					field.SetValue(copy, innerMapped);
				}
			}
			return copy;
		}
	}

	internal static class Placeholders
	{
		private const int MaxDepth = 3;

		/// <summary>Gives every unwired reference field of the game's scripts in this tree a blank
		/// placeholder: a child named after the field, carrying the field's component type. A child
		/// of that name that already carries the type is used as it is.</summary>
		internal static void Fill(GameObject root) {
			foreach (Transform t in root.transform.SelfAndDescendants().ToList()) {
				foreach (Component component in t.gameObject.components.ToList()) {
					FillComponent(component, 1, new HashSet<Type>());
				}
			}
		}

		private static bool IsScript(Type type) {
			string assembly = type.Assembly.GetName().Name;
			return assembly != "UnityEngine" && assembly != "Plugins";
		}

		private static void FillComponent(Component component, int depth, HashSet<Type> path) {
			Type type = component.GetType();
			if (!IsScript(type) || depth > MaxDepth) {
				return;
			}
			path = new HashSet<Type>(path) { type };
			foreach (FieldInfo field in Cloner.SerializedFields(type)) {
				Type fieldType = field.FieldType;
				if (!typeof(Object).IsAssignableFrom(fieldType) || field.IsDefined(typeof(HideInInspector), false)) {
					continue;
				}
				if (field.GetValue(component) is Object current && current != null || component.gameObject.unwired.Contains(type.Name + "." + field.Name)) {
					continue;
				}
				Object placeholder = Make(component.gameObject, field.Name, fieldType, depth, path);
				if (placeholder != null) {
					field.SetValue(component, placeholder);
				}
			}
		}

		private static Object Make(GameObject owner, string name, Type type, int depth, HashSet<Type> path) {
			if (!typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject)) {
				if (type.IsAbstract || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null) {
					return null;
				}
				Object blank = (Object)Activator.CreateInstance(type, true);
				blank.name = name;
				return blank;
			}
			if (type == typeof(Collider)) {
				type = typeof(BoxCollider);
			}
			if (type.IsAbstract || path.Contains(type) || (typeof(Component).IsAssignableFrom(type) && type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null)) {
				return null;
			}
			// A child of that name that the scene or prefab already holds is the wiring itself.
			Transform named = owner.transform.Find(name);
			if (named != null) {
				if (type == typeof(GameObject)) {
					return named.gameObject;
				}
				if (type == typeof(Transform)) {
					return named;
				}
				Component wired = named.gameObject.GetComponent(type);
				if (wired != null) {
					return wired;
				}
			}
			bool asset = owner.isAsset;
			if (asset) {
				PlayerLoop.buildingAssets++;
			}
			try {
				GameObject child = new GameObject(name);
				child.transform.SetParentRaw(owner.transform);
				if (type == typeof(GameObject)) {
					return child;
				}
				if (type == typeof(Transform)) {
					return child.transform;
				}
				Component component = child.AddComponent(type);
				FillComponent(component, depth + 1, path);
				return component;
			}
			finally {
				if (asset) {
					PlayerLoop.buildingAssets--;
				}
			}
		}
	}
}
