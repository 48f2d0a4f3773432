/* Stand-in for the game's native iOS plug-in (rating, store, alert, reachability), loaded for
 * [DllImport("__Internal")]. Each call prints itself and its argument and is kept for _lastCall;
 * no answer comes back by itself. */
#include <stdio.h>

static char last[4096];

static void keep(const char *call, const char *argument)
{
	snprintf(last, sizeof last, "%s(%s)", call, argument ? argument : "");
	printf("%s\n", last);
	fflush(stdout);
}

void _startRateQuery(const char *queryTerms) { keep("_startRateQuery", queryTerms); }
void _startStore(const char *product) { keep("_startStore", product); }
void _startAppStore(const char *product) { keep("_startAppStore", product); }
void _showAnAlert(const char *alertParts) { keep("_showAnAlert", alertParts); }
void _checkConnection(void) { keep("_checkConnection", ""); }
const char *_lastCall(void) { return last; }
