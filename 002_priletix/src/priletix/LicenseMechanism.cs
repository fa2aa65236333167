/*
 * Members take the values 0 and 1 in declaration order.
 */
namespace priletix {

public enum LicenseMechanism {
  NodeLocked,
  Floating
}

}
