/*
 * Login outcome values: SUCCESS is 0 and FAILURE is 1.
 */
namespace GarraTor {

public enum LGCLoginState {
  LGCLoginState_SUCCESS,
  LGCLoginState_FAILURE
}

}
