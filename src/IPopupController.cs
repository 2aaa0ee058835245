/// <summary>
/// What PopupManager needs of a popup script, found on the popup prefab as "Popup" + uuid: put it
/// back to its first state before it opens, and close it.
/// </summary>
public interface IPopupController {
	void Reset();
	void Close();
}
