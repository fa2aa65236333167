/*
 * Values 0 to 3 follow declaration order; LicenseInfo converts them to and from int.
 */
namespace priletix {

public enum LicenseType {
  Trial,
  Free,
  Educational,
  Commercial
}

}
