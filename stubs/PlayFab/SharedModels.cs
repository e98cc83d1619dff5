// Stand-in for the PlayFab SDK: the namespace PlayFab.SharedModels, imported by src/PlayFab, nothing used.
namespace PlayFab.SharedModels { }
