/// <summary>
/// The platform's local notifications: a reminder after some seconds or daily at an hour, found
/// again by its id.
/// </summary>
public interface IPushMessage
{
    void InitState();

    void NotificationMessageBySeconds(int int_id, string title, string content, int seconds);

    void NotificationMessageByHour(int int_id, string title, string content, int hour, int minutes);

    void CleanPushMesById(int int_id);

    void CleanAll();
}
