// A stand-in for Prime31, a Unity plug-in that selection_scene and parts_combine_2 name in a using line and do not call.
namespace Prime31
{
}
