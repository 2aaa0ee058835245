/// <summary>
/// Stores one room's highlight flag; Initialize sets the storage key and uuid before passing the
/// uuid name to the string overload of Initialize.
/// </summary>
public class RoomStorage : StorageGameObject {
    public Config.Room.uuids uuid;
    protected bool store_highlight = false;

    public void Initialize(Config.Room.uuids room) {
        storageKey = "Room";
        uuid = room;
        Initialize(uuid.ToString());
    }

    public bool IsHighlighted() {
        return store_highlight;
    }

    public void SetHighlight(bool highlight) {
        store_highlight = highlight;
    }

    public Config.Room.uuids GetUuid() {
        return uuid;
    }
}
