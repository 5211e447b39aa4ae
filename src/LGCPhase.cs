/*
 * Phase passed to init: TEST is 0 and LIVE is 1.
 */
namespace GarraTor {

public enum LGCPhase {
  LGCPhase_TEST,
  LGCPhase_LIVE
}

}
