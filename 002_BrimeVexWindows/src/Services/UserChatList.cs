namespace BrimeVex.Windows.Services;

// One user-defined chat list: its id, its name and the rooms it holds.
public sealed record UserChatList(string Id, string Name, List<string> Rooms);
