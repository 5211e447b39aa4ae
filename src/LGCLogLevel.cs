/*
 * Log levels passed to init, from DEBUG at 0 to ERROR at 3.
 */
namespace GarraTor {

public enum LGCLogLevel {
  LGCLogLevel_DEBUG,
  LGCLogLevel_INFO,
  LGCLogLevel_WARNING,
  LGCLogLevel_ERROR
}

}
