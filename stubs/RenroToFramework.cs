// A stand-in for RenroToFramework, a Unity plug-in that cutting_scene_3 names in a using line and does not call.
namespace RenroToFramework
{
}
