/*
 * Stand-in for Windows' fmifs.dll (its FormatEx), for running SD Tools under Mono without a
 * device: built into libfmifs.so beside SdTools.exe, where Mono looks for "fmifs.dll".
 * The drive is a folder. "Formatting" empties it (files and subfolders); the media flag, file
 * system, label, quick format and cluster size are taken and not used. It calls back as
 * DorriVia.clsFormatter reads it: PROGRESS with a string whose first character's code is the
 * percentage, then DONE with a non-empty text on success; DONE with an empty text when the
 * folder does not exist; WRITEPROTECTED, then DONE with an empty text, when it cannot be
 * written to.
 */
#define _XOPEN_SOURCE 500
#include <ftw.h>
#include <stdio.h>
#include <sys/stat.h>
#include <unistd.h>

#define PROGRESS 0
#define WRITEPROTECTED 7
#define DONE 11

typedef int (*FormatCallback)(int pCommand, int pSubAction, void *pAction);

static FormatCallback _callback;
static int _total;
static int _removed;

static void prvReport(int pPercent)
{
	char t_Text[2] = { (char)pPercent, 0 };
	_callback(PROGRESS, 0, t_Text);
}

static int prvCount(const char *pPath, const struct stat *pStat, int pFlag, struct FTW *pFtw)
{
	if (pFtw->level > 0)
		_total++;
	return 0;
}

static int prvRemove(const char *pPath, const struct stat *pStat, int pFlag, struct FTW *pFtw)
{
	if (pFtw->level == 0)
		return 0;
	if (remove(pPath) != 0)
		return 1;
	_removed++;
	prvReport(100 * _removed / _total);
	return 0;
}

void FormatEx(const char *pDrive, int pMediaFlag, const char *pFsType, const char *pLabel,
	int pQuickFormat, int pClusterSize, FormatCallback pCallback)
{
	struct stat t_Stat;
	char t_Done[] = "done";
	char t_Failed[] = "";

	_callback = pCallback;
	_total = 0;
	_removed = 0;
	if (stat(pDrive, &t_Stat) != 0 || !S_ISDIR(t_Stat.st_mode)) {
		pCallback(DONE, 0, t_Failed);
		return;
	}
	if (access(pDrive, W_OK) != 0) {
		pCallback(WRITEPROTECTED, 0, t_Failed);
		pCallback(DONE, 0, t_Failed);
		return;
	}
	prvReport(0);
	nftw(pDrive, prvCount, 16, FTW_PHYS);
	if (nftw(pDrive, prvRemove, 16, FTW_DEPTH | FTW_PHYS) != 0) {
		pCallback(DONE, 0, t_Failed);
		return;
	}
	prvReport(100);
	pCallback(DONE, 0, t_Done);
}
