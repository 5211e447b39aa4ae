/*
 * Result of init: SUCCESS is 0 and FAILURE is 1.
 */
namespace GarraTor {

public enum LGCInitState {
  LGCInitState_SUCCESS,
  LGCInitState_FAILURE
}

}
