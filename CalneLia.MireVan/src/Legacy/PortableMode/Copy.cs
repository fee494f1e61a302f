/*
 * Mirrors a source directory tree, or a single file, onto a destination in two phases.
 * InitializeCopy walks both trees and fills shared plan lists: files and directories to delete,
 * directories to create and source/destination file pairs to copy. Caller-supplied validator
 * delegates make each keep, copy and recurse decision. DoCopy then runs the plan in a fixed order
 * and records each outcome in a CopyReport, and reports are merged with the + operator. The static
 * XCopy overloads wire default validators and chain the two phases. The file also holds the error
 * types these reports carry and two small classes that track extracted files and their owners.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace CalneLia.MireVan.Legacy.PortableMode;

/// <summary>
/// Holds the plan between the two phases, so one instance must have InitializeCopy called before
/// DoCopy; DoCopy only executes what the lists already contain.
/// </summary>
public class Copy {
	/// <summary>
	/// Arret is the resting state; InitializeCopy sets Analyse while it runs and DoCopy sets Copie,
	/// and both set Arret again on every return path.
	/// </summary>
	public enum TypeEtat {
		Arret,
		Analyse,
		Copie
	}

	/// <summary>
	/// In SubInitializeCopy, returning true keeps a file that exists only in the destination;
	/// returning false schedules it for deletion.
	/// </summary>
	public delegate bool DestinationFileValidator(XFileInfo destinationFile);

	public delegate bool DestinationDirectoryValidator(
		XDirectoryInfo destinationDirectory);

	/// <summary>
	/// Returning true schedules a source-only file for copying; it is also consulted for a single
	/// source file whose destination does not exist yet.
	/// </summary>
	public delegate bool SourceFileValidator(XFileInfo sourceFile);

	public delegate bool SourceDirectoryValidator(XDirectoryInfo sourceDirectory);

	/// <summary>
	/// Called only when the file exists on both sides; true schedules an overwrite, and an
	/// exception thrown here is caught and recorded as a CopyError.
	/// </summary>
	public delegate bool FilePairValidator(XFileInfo sourceFile,
		XFileInfo destinationFile);

	/// <summary>
	/// Called for a directory present on both sides; true makes the analysis recurse into it, false
	/// leaves its whole subtree untouched.
	/// </summary>
	public delegate bool DirectoryPairValidator(XDirectoryInfo sourceDirectory,
		XDirectoryInfo destinationDirectory);

	/// <summary>
	/// Supplies the level recorded when a copy fails or a pair check throws; a fatal level stops
	/// the running phase.
	/// </summary>
	public delegate ErrorLevel CopyErrorValidator(XFileInfo source,
		XItemInfo destination);

	private TypeEtat etat;
	private Stopwatch stopwatch = new Stopwatch();
	/// <summary>
	/// Used as the length bound both for the deletion checks and for the destination-plus-name sum
	/// of new source entries.
	/// </summary>
	private readonly int longueurCheminMax = 247;
	private readonly int longueurCheminPlusFichierMax = 259;
	/// <summary>
	/// Replaced by a fresh report at the start of each SubInitializeCopy call and of DoCopy, so it
	/// only holds the current call's results.
	/// </summary>
	private CopyReport copyReport;

	/// <summary>
	/// The plan lists are appended to by SubInitializeCopy and read by DoCopy; nothing in this
	/// class clears them, so a second InitializeCopy on the same instance adds to the existing
	/// plan.
	/// </summary>
	private List<XFileInfo> filesToDelete = new List<XFileInfo>();

	private List<XDirectoryInfo> directoriesToDelete =
		new List<XDirectoryInfo>();

	private List<XDirectoryInfo> directoriesToCreate =
		new List<XDirectoryInfo>();

	/// <summary>
	/// Key is the source file and Value the destination file it will be copied onto.
	/// </summary>
	private List<KeyValuePair<XFileInfo, XFileInfo>> filesToCopy =
		new List<KeyValuePair<XFileInfo, XFileInfo>>();

	private int numberOfFilesToCopy;
	private int numberOfCopiedFiles;
	private string pathOfCurrentlyCopiedFile;
	/// <summary>
	/// Set once per InitializeCopy from the top-level paths and reused unchanged by every recursive
	/// call.
	/// </summary>
	private int deltaLongueurChemins;
	private DestinationFileValidator validateDestinationFile;
	private DestinationDirectoryValidator validateDestinationDirectory;
	private SourceFileValidator validateSourceFile;
	private SourceDirectoryValidator validateSourceDirectory;
	private FilePairValidator validateFilePair;
	private DirectoryPairValidator validateDirectoryPair;
	private CopyErrorValidator copyErrorLevel;

	public TypeEtat Etat => etat;

	public CopyReport CopyReport => copyReport;

	public int NumberOfFilesToCopy => numberOfFilesToCopy;

	public int NumberOfCopiedFiles => numberOfCopiedFiles;

	public string PathOfCurrentlyCopiedFile => pathOfCurrentlyCopiedFile;

	/// <summary>
	/// Reads the live stopwatch, so during either phase it returns the time spent so far.
	/// </summary>
	public long ElapsedMilliseconds =>
		stopwatch == null ? 0 : stopwatch.ElapsedMilliseconds;

	public DestinationFileValidator ValidateDestinationFile {
		get => validateDestinationFile;
		set => validateDestinationFile = value;
	}

	public DestinationDirectoryValidator ValidateDestinationDirectory {
		get => validateDestinationDirectory;
		set => validateDestinationDirectory = value;
	}

	public SourceFileValidator ValidateSourceFile {
		get => validateSourceFile;
		set => validateSourceFile = value;
	}

	public SourceDirectoryValidator ValidateSourceDirectory {
		get => validateSourceDirectory;
		set => validateSourceDirectory = value;
	}

	public FilePairValidator ValidateFilePair {
		get => validateFilePair;
		set => validateFilePair = value;
	}

	public DirectoryPairValidator ValidateDirectoryPair {
		get => validateDirectoryPair;
		set => validateDirectoryPair = value;
	}

	public CopyErrorValidator CopyErrorLevel {
		get => copyErrorLevel;
		set => copyErrorLevel = value;
	}

	/// <summary>
	/// Starts idle with empty plan lists and an empty report; every validator is called without a
	/// null check, so each must be supplied.
	/// </summary>
	public Copy(DestinationFileValidator validateDestinationFile,
		DestinationDirectoryValidator validateDestinationDirectory,
		SourceFileValidator validateSourceFile,
		SourceDirectoryValidator validateSourceDirectory,
		FilePairValidator validateFilePair,
		DirectoryPairValidator validateDirectoryPair,
		CopyErrorValidator copyErrorLevel) {
		etat = TypeEtat.Arret;
		filesToDelete = new List<XFileInfo>();
		directoriesToDelete = new List<XDirectoryInfo>();
		directoriesToCreate = new List<XDirectoryInfo>();
		filesToCopy = new List<KeyValuePair<XFileInfo, XFileInfo>>();
		numberOfFilesToCopy = 0;
		numberOfCopiedFiles = 0;
		pathOfCurrentlyCopiedFile = null;
		copyReport = new CopyReport();
		this.validateDestinationFile = validateDestinationFile;
		this.validateDestinationDirectory = validateDestinationDirectory;
		this.validateSourceFile = validateSourceFile;
		this.validateSourceDirectory = validateSourceDirectory;
		this.validateFilePair = validateFilePair;
		this.validateDirectoryPair = validateDirectoryPair;
		this.copyErrorLevel = copyErrorLevel;
	}

	/// <summary>
	/// Executes the plan as deletions, then directory creation, then file copies, so a destination
	/// file being overwritten is never removed by the deletion step that runs before it.
	/// </summary>
	public CopyReport DoCopy() {
		copyReport = new CopyReport();
		etat = TypeEtat.Copie;
		stopwatch.Reset();
		stopwatch.Start();
		// Successful deletions are added to ErrorList at Information level, so the list also
		// carries a log of what was removed.
		foreach (XFileInfo fileToDelete in filesToDelete) {
			if (fileToDelete.Delete()) {
				copyReport.ErrorList.Add(new DeletionError(fileToDelete,
					ErrorLevel.Information));
				copyReport.IncrementDeletedFilesCount();
			} else {
				copyReport.ErrorList.Add(new DeletionFailError(fileToDelete,
					ErrorLevel.Warning));
			}
		}

		// Directory deletions increment the same counter as file deletions.
		foreach (XDirectoryInfo directoryToDelete in directoriesToDelete) {
			if (directoryToDelete.Delete()) {
				copyReport.ErrorList.Add(new DeletionError(directoryToDelete,
					ErrorLevel.Information));
				copyReport.IncrementDeletedFilesCount();
			} else {
				copyReport.ErrorList.Add(new DeletionFailError(directoryToDelete,
					ErrorLevel.Warning));
			}
		}

		// Directories were queued parent first during the analysis, so creating them in list order
		// builds nested paths top down; any failure is fatal and no file gets copied.
		foreach (XDirectoryInfo directoryToCreate in directoriesToCreate) {
			if (!directoryToCreate.Create()) {
				copyReport.ErrorList.Add(new CreationFailError(directoryToCreate,
					ErrorLevel.FatalError));
				stopwatch.Stop();
				etat = TypeEtat.Arret;
				copyReport.ElapsedMilliseconds =
					stopwatch.ElapsedMilliseconds;
				return copyReport;
			}
		}

		foreach (KeyValuePair<XFileInfo, XFileInfo> filePair in filesToCopy) {
			// Existence is read before the copy so a success can be counted as an overwrite rather
			// than a creation.
			bool exists = filePair.Value.Exists;
			if (filePair.Key.CopyToNonRecursive(filePair.Value)) {
				numberOfCopiedFiles++;
				// Holds the destination of the most recent successful copy, for progress display.
				pathOfCurrentlyCopiedFile = filePair.Value.FullPath;
				if (exists) {
					copyReport.IncrementOverwrittenFilesCount();
				} else {
					copyReport.IncrementCreatedFilesCount();
				}

				continue;
			}

			// The level comes from the copyErrorLevel delegate, so a failed copy may be only a
			// warning and the loop then carries on with the next pair.
			copyReport.ErrorList.Add(new CopyFailError(filePair.Key,
				filePair.Value,
				copyErrorLevel(filePair.Key, filePair.Value)));
			// Only the entry just added is checked, so a fatal level stops the remaining copies at
			// once while the report keeps the copies already done.
			if (copyReport.ErrorList[copyReport.ErrorList.Count - 1]
			   .Fatal) {
				stopwatch.Stop();
				etat = TypeEtat.Arret;
				copyReport.ElapsedMilliseconds = stopwatch.ElapsedMilliseconds;
				return copyReport;
			}
		}

		stopwatch.Stop();
		etat = TypeEtat.Arret;
		copyReport.ElapsedMilliseconds = stopwatch.ElapsedMilliseconds;
		return copyReport;
	}

	/// <summary>
	/// Runs the analysis phase and stamps its duration on the returned report.
	/// </summary>
	public CopyReport InitializeCopy(string sourcePath,
		string destinationPath) {
		etat = TypeEtat.Analyse;
		stopwatch.Reset();
		stopwatch.Start();
		// Example: source "C:\data" (7 characters) and destination "E:\backup\data" (14) give a
		// delta of 7, which the deletion checks subtract from each destination name length.
		deltaLongueurChemins =
			destinationPath.Length - sourcePath.Length;
		CopyReport result =
			SubInitializeCopy(sourcePath, destinationPath);
		stopwatch.Stop();
		etat = TypeEtat.Arret;
		result.ElapsedMilliseconds = stopwatch.ElapsedMilliseconds;
		return result;
	}

	/// <summary>
	/// Compares one source level with one destination level and appends to the plan lists,
	/// recursing into subdirectories; each call starts its own report, which callers merge with +=.
	/// </summary>
	private CopyReport SubInitializeCopy(string sourcePath,
		string destinationPath) {
		copyReport = new CopyReport();
		XDirectoryInfo sourceDirectory =
			DirectoryInfoFactory.GetDirectoryInfo(sourcePath);
		XDirectoryInfo destinationDirectory =
			DirectoryInfoFactory.GetDirectoryInfo(destinationPath);
		// A source path that is not a directory is treated as a single file; if no file exists
		// there either, the call returns an empty report and plans nothing.
		if (!sourceDirectory.Exists) {
			XFileInfo sourceFile = FileInfoFactory.GetFileInfo(sourcePath);
			if (!sourceFile.Exists) {
				return copyReport;
			}

			XFileInfo destinationFile;
			// When the destination is an existing directory, the file keeps its source name inside
			// it, so copying "C:\a\r.txt" to "D:\out" targets "D:\out\r.txt".
			if (destinationDirectory.Exists) {
				destinationFile =
					FileInfoFactory.GetFileInfo(Path.Combine(
						destinationPath,
						sourceFile.Name));
				if (destinationFile.Exists) {
					try {
						if (validateFilePair(sourceFile, destinationFile)) {
							filesToCopy.Add(new
									KeyValuePair<XFileInfo, XFileInfo>(sourceFile,
									destinationFile));
						}
					} catch (Exception) {
						copyReport.ErrorList.Add(new
								CopyError(sourceFile,
									destinationFile,
									copyErrorLevel(sourceFile,
										destinationFile)));
					}
				} else if (validateSourceFile(sourceFile)) {
					filesToCopy.Add(new
							KeyValuePair<XFileInfo, XFileInfo>(sourceFile,
							destinationFile));
				}
			} else {
				// Otherwise the destination path itself is taken as the target file name.
				destinationFile = FileInfoFactory.GetFileInfo(destinationPath);
				// A missing parent is queued for creation so DoCopy can make it before the copy.
				if (!destinationFile.GetParent().Exists) {
					directoriesToCreate.Add(destinationFile.GetParent());
				}

				if (destinationFile.Exists) {
					try {
						if (validateFilePair(sourceFile, destinationFile)) {
							filesToCopy.Add(new
									KeyValuePair<XFileInfo, XFileInfo>(
										sourceFile,
										destinationFile));
						}
					} catch (Exception) {
						copyReport.ErrorList.Add(new
								CopyError(sourceFile,
									destinationFile,
									copyErrorLevel(sourceFile,
										destinationFile)));
						if (copyReport.ErrorList[
							       copyReport.ErrorList.Count - 1]
						   .Fatal) {
							return copyReport;
						}
					}
				} else if (validateSourceFile(sourceFile)) {
					filesToCopy.Add(new KeyValuePair<XFileInfo, XFileInfo>(
						sourceFile,
						destinationFile));
				}
			}

			// This branch returns before NumberOfFilesToCopy is updated, which happens only at the
			// end of a directory walk.
			return copyReport;
		}

		// Queued before any recursion below adds subdirectories, which keeps parents ahead of
		// children in directoriesToCreate.
		if (!destinationDirectory.Exists) {
			directoriesToCreate.Add(destinationDirectory);
		}

		Dictionary<string, XFileInfo> sourceFiles =
			new Dictionary<string, XFileInfo>();
		Dictionary<string, XDirectoryInfo> sourceDirectories =
			new Dictionary<string, XDirectoryInfo>();
		// A listing that cannot be read is reported at Information level only, and this level is
		// skipped while the rest of the walk continues.
		try {
			sourceFiles = sourceDirectory.Files;
			sourceDirectories = sourceDirectory.Directories;
		} catch (UnauthorizedAccessException) {
			copyReport.ErrorList.Add(new XError(
				"Accès refusé au répertoire " + sourceDirectory.FullPath,
				ErrorLevel.Information));
			return copyReport;
		}

		Dictionary<string, XFileInfo> destinationFiles =
			new Dictionary<string, XFileInfo>();
		Dictionary<string, XDirectoryInfo> destinationDirectories =
			new Dictionary<string, XDirectoryInfo>();
		try {
			destinationFiles = destinationDirectory.Files;
			destinationDirectories = destinationDirectory.Directories;
		} catch (UnauthorizedAccessException) {
			copyReport.ErrorList.Add(new XError("Accès refusé au répertoire " +
			                                    destinationDirectory.FullPath,
				ErrorLevel.Information));
			return copyReport;
		}

		// A destination-only file becomes a deletion candidate only if its name length minus the
		// delta is within 247; with a delta of 7, a name of 254 characters still qualifies and one
		// of 255 does not.
		foreach (string fileName in destinationFiles.Keys) {
			if (!sourceFiles.ContainsKey(fileName) &&
			    fileName.Length - deltaLongueurChemins <= longueurCheminMax &&
			    !validateDestinationFile(destinationFiles[fileName])) {
				filesToDelete.Add(destinationFiles[fileName]);
			}
		}

		// Destination-only directories are queued whole; the walk never descends into them.
		foreach (string directoryName in destinationDirectories.Keys) {
			if (!sourceDirectories.ContainsKey(directoryName) &&
			    directoryName.Length - deltaLongueurChemins <= longueurCheminMax &&
			    !validateDestinationDirectory(destinationDirectories[directoryName])) {
				directoriesToDelete.Add(destinationDirectories[directoryName]);
			}
		}

		// First pass over source files handles only those missing from the destination; files
		// present on both sides are handled in a later pass.
		foreach (string fileName in sourceFiles.Keys) {
			if (destinationFiles.ContainsKey(fileName)) {
				continue;
			}

			// Example: a destination path of 200 characters and a 60-character name give 260, over
			// 247, so the file is reported as too long by 13 and not copied.
			if (destinationPath.Length + fileName.Length <= longueurCheminMax) {
				if (validateSourceFile(sourceFiles[fileName])) {
					try {
						// InitializeNewFile builds the destination entry in the destination
						// directory, which may not exist yet; it is queued for creation above.
						filesToCopy.Add(new
								KeyValuePair<XFileInfo, XFileInfo>(
									sourceFiles[fileName],
									destinationDirectory
									   .InitializeNewFile(fileName)));
					} catch (PathTooLongException) {
						// A path-length failure raised while building the entry is only a warning,
						// recorded with an excess of 0.
						copyReport.ErrorList.Add(new
								PathTooLongError(sourceFiles[fileName],
									0,
									ErrorLevel.Warning));
					} catch (Exception) {
						// Any other failure is recorded as fatal, but the loop does not return, so
						// the walk carries on.
						List<XItemInfo> itemInfos = new List<XItemInfo>();
						itemInfos.Add(sourceFiles[fileName]);
						copyReport.ErrorList.Add(new
								XError(itemInfos,
									ErrorLevel.FatalError));
					}
				}
			} else {
				copyReport.ErrorList.Add(new
						PathTooLongError(sourceFiles[fileName],
							destinationPath.Length +
							fileName.Length - longueurCheminMax,
							ErrorLevel.Warning));
			}
		}

		// Source-only directories are always walked, so their contents get queued as new files and
		// their destination directories as creations.
		foreach (string directoryName in sourceDirectories.Keys) {
			if (destinationDirectories.ContainsKey(directoryName)) {
				continue;
			}

			if (destinationPath.Length + directoryName.Length <= longueurCheminMax) {
				if (validateSourceDirectory(sourceDirectories[directoryName])) {
					try {
						// The field's current report is read before the recursive call replaces
						// it, so the sum holds both this level's entries and the child's.
						copyReport +=
							SubInitializeCopy(
								Path.Combine(sourcePath, directoryName),
								Path.Combine(
									destinationPath,
									directoryName));
						// Stops the walk as soon as the merged report ends with a fatal entry.
						if (copyReport.ErrorList.Count != 0 &&
						    copyReport.ErrorList[
							       copyReport.ErrorList.Count - 1]
						       .Fatal) {
							return copyReport;
						}
					} catch (PathTooLongException) {
						copyReport.ErrorList.Add(new
								PathTooLongError(sourceDirectories[directoryName],
									0,
									ErrorLevel.Warning));
					} catch (Exception) {
						List<XItemInfo> itemInfos = new List<XItemInfo>();
						itemInfos.Add(sourceDirectories[directoryName]);
						copyReport.ErrorList.Add(new
								XError(itemInfos,
									ErrorLevel.FatalError));
					}
				}
			} else {
				copyReport.ErrorList.Add(new
						PathTooLongError(sourceDirectories[directoryName],
							destinationPath.Length +
							directoryName.Length - longueurCheminMax,
							ErrorLevel.Warning));
			}
		}

		// Second pass over source files handles only names present on both sides, letting
		// validateFilePair decide on overwriting.
		foreach (string fileName in sourceFiles.Keys) {
			if (!destinationFiles.ContainsKey(fileName)) {
				continue;
			}

			try {
				if (validateFilePair(sourceFiles[fileName],
					    destinationFiles[fileName])) {
					filesToCopy.Add(new
							KeyValuePair<XFileInfo, XFileInfo>(
								sourceFiles[fileName],
								destinationFiles[fileName]));
				}
			} catch (Exception) {
				copyReport.ErrorList.Add(new
						CopyError(sourceFiles[fileName],
							destinationFiles[fileName],
							copyErrorLevel(
								sourceFiles[fileName],
								destinationFiles[fileName])));
				// A fatal level from copyErrorLevel ends this level's analysis immediately.
				if (copyReport.ErrorList[
					       copyReport.ErrorList.Count - 1].Fatal) {
					return copyReport;
				}
			}
		}

		// Common directories are descended into only when validateDirectoryPair agrees.
		foreach (string directoryName in sourceDirectories.Keys) {
			if (destinationDirectories.ContainsKey(directoryName) &&
			    validateDirectoryPair(sourceDirectories[directoryName], destinationDirectories[directoryName])) {
				copyReport +=
					SubInitializeCopy(Path.Combine(sourcePath, directoryName),
						Path.Combine(destinationPath, directoryName));
				if (copyReport.ErrorList.Count != 0 &&
				    copyReport.ErrorList[
					       copyReport.ErrorList.Count - 1].Fatal) {
					return copyReport;
				}
			}
		}

		// filesToCopy is shared by all levels, so after the top-level call returns this holds the
		// total planned copies.
		numberOfFilesToCopy = filesToCopy.Count;
		return copyReport;
	}

	/// <summary>
	/// Default policy: delete destination-only items, copy every new source item, overwrite only
	/// with newer sources and walk every common directory.
	/// </summary>
	public static CopyReport XCopy(string sourcePath,
		string destinationPath) {
		DestinationFileValidator validateDestinationFile =
			delegate(XFileInfo destinationFile) {
				_ = destinationFile;
				return false;
			};
		DestinationDirectoryValidator validateDestinationDirectory =
			delegate(XDirectoryInfo destinationDirectory) {
				_ = destinationDirectory;
				return false;
			};
		SourceFileValidator validateSourceFile =
			delegate(XFileInfo sourceFile) {
				_ = sourceFile;
				return true;
			};
		SourceDirectoryValidator validateSourceDirectory =
			delegate(XDirectoryInfo sourceDirectory) {
				_ = sourceDirectory;
				return true;
			};
		// Strictly later LastWriteTime is required, so files with equal timestamps are left alone.
		FilePairValidator validateFilePair =
			(XFileInfo sourceFile,
				XFileInfo destinationFile) =>
				sourceFile.LastWriteTime.CompareTo(
					destinationFile
					   .LastWriteTime) > 0;
		DirectoryPairValidator validateDirectoryPair =
			delegate(XDirectoryInfo sourceDirectory,
				XDirectoryInfo destinationDirectory) {
				_ = sourceDirectory;
				_ = destinationDirectory;
				return true;
			};
		// Only the exact extension ".doc" yields a warning; ".DOC" or ".docx" fall through to
		// FatalError.
		CopyErrorValidator copyErrorLevel =
			(XFileInfo source,
				XItemInfo destination) =>
				Path.GetExtension(source.Name) != null &&
				Path.GetExtension(source.Name).Equals(".doc")
					? ErrorLevel.Warning
					: ErrorLevel.FatalError;
		Copy copy = new Copy(validateDestinationFile,
			validateDestinationDirectory,
			validateSourceFile,
			validateSourceDirectory,
			validateFilePair,
			validateDirectoryPair,
			copyErrorLevel);
		CopyReport copyReport = copy.InitializeCopy(sourcePath,
			destinationPath);
		// DoCopy is skipped when the analysis ended on a fatal entry, so nothing is deleted or
		// copied in that case.
		if (copyReport.ErrorList.Count > 0 &&
		    copyReport.ErrorList[copyReport.ErrorList.Count - 1].Fatal) {
			return copyReport;
		}

		// The analysis report and the execution report are merged, so counts and elapsed time
		// cover both phases.
		copyReport += copy.DoCopy();
		return copyReport;
	}

	/// <summary>
	/// Pairs sources and destinations by index; unequal counts produce a single fatal error and no
	/// copying.
	/// </summary>
	public static CopyReport XCopy(IList<string> sources,
		IList<string> destinations) {
		CopyReport copyReport = new CopyReport();
		if (sources.Count > destinations.Count) {
			copyReport.ErrorList.Add
				(new XError("Plus de répertoires source " +
				            "que de répertoires destination",
					ErrorLevel.FatalError));
			return copyReport;
		}

		if (sources.Count < destinations.Count) {
			copyReport.ErrorList.Add
				(new XError("Moins de répertoires source " +
				            "que de répertoires destination",
					ErrorLevel.FatalError));
			return copyReport;
		}

		// Each pair runs in full even if a previous pair ended with a fatal error.
		for (int i = 0; i < sources.Count; i++) {
			copyReport += XCopy(sources[i], destinations[i]);
		}

		return copyReport;
	}
}

/// <summary>
/// Recorded when a pair check throws during analysis; its message uses fixed wording whatever the
/// cause.
/// </summary>
internal class CopyError : XError {
	private XItemInfo sourceItem;

	private XItemInfo destinationItem;

	/// <summary>
	/// MessageStart comes from XError and prefixes every message built here.
	/// </summary>
	public override string Message {
		get {
			System.Text.StringBuilder stringBuilder = new
				System.Text.StringBuilder(MessageStart);
			stringBuilder.Append("Impossible de recopier ");
			stringBuilder.Append(sourceItem.FullPath);
			stringBuilder.Append(" vers ");
			stringBuilder.Append(destinationItem.FullPath);
			stringBuilder.Append(" : le fichier sur le " +
			                     "serveur est plus récent.");
			return stringBuilder.ToString();
		}
	}

	public override List<XItemInfo> InvolvedItems {
		get {
			return new List<XItemInfo> { sourceItem, destinationItem };
		}
	}

	public CopyError(XItemInfo sourceItem, XItemInfo destinationItem,
		ErrorLevel errorLevel) {
		this.sourceItem = sourceItem;
		this.destinationItem = destinationItem;
		ErrorLevel = errorLevel;
	}
}

/// <summary>
/// Recorded when DoCopy fails to copy a pair; its level is the one returned by copyErrorLevel.
/// </summary>
internal class CopyFailError : XError {
	private XItemInfo sourceItem;

	private XItemInfo destinationItem;

	public override string Message {
		get {
			System.Text.StringBuilder stringBuilder = new
				System.Text.StringBuilder(MessageStart);
			stringBuilder.Append("Impossible de copier ");
			stringBuilder.Append(sourceItem.FullPath);
			stringBuilder.Append(" vers ");
			stringBuilder.Append(destinationItem.FullPath);
			return stringBuilder.ToString();
		}
	}

	public override List<XItemInfo> InvolvedItems {
		get {
			return new List<XItemInfo> { sourceItem, destinationItem };
		}
	}

	public CopyFailError(XItemInfo sourceItem, XItemInfo destinationItem,
		ErrorLevel errorLevel) {
		this.sourceItem = sourceItem;
		this.destinationItem = destinationItem;
		ErrorLevel = errorLevel;
	}
}

/// <summary>
/// Counts and error entries for one phase or a merge of several; error entries include
/// Information-level logs.
/// </summary>
public class CopyReport {
	private List<XError> errorList;
	private int deletedFilesCount;
	private int createdFilesCount;
	private int overwrittenFilesCount;
	private long elapsedMilliseconds;

	public List<XError> ErrorList => errorList;

	public int DeletedFilesCount => deletedFilesCount;

	public int CreatedFilesCount => createdFilesCount;

	public int OverwrittenFilesCount => overwrittenFilesCount;

	/// <summary>
	/// Derived rather than stored, so it always equals created plus overwritten, for example 3 + 2
	/// = 5.
	/// </summary>
	public int CopiedFilesCount =>
		createdFilesCount + overwrittenFilesCount;

	public long ElapsedMilliseconds {
		get => elapsedMilliseconds;
		set => elapsedMilliseconds = value;
	}

	public CopyReport() {
		deletedFilesCount = 0;
		createdFilesCount = 0;
		overwrittenFilesCount = 0;
		elapsedMilliseconds = 0L;
		errorList = new List<XError>();
	}

	public void IncrementDeletedFilesCount() {
		deletedFilesCount++;
	}

	public void IncrementCreatedFilesCount() {
		createdFilesCount++;
	}

	public void IncrementOverwrittenFilesCount() {
		overwrittenFilesCount++;
	}

	/// <summary>
	/// Builds a new report rather than changing either operand; errors keep left-then-right order,
	/// so a check on the last entry looks at the right report's final entry when it has any.
	/// </summary>
	public static CopyReport operator +(CopyReport report1,
		CopyReport report2) {
		CopyReport copyReport = new CopyReport();
		copyReport.errorList.AddRange(report1.ErrorList);
		copyReport.errorList.AddRange(report2.ErrorList);
		copyReport.deletedFilesCount = report1.DeletedFilesCount +
		                               report2.DeletedFilesCount;
		copyReport.createdFilesCount =
			report1.CreatedFilesCount + report2.CreatedFilesCount;
		copyReport.overwrittenFilesCount = report1.OverwrittenFilesCount +
		                                   report2
		                                      .OverwrittenFilesCount;
		copyReport.ElapsedMilliseconds = report1.ElapsedMilliseconds +
		                                 report2.ElapsedMilliseconds;
		return copyReport;
	}
}

/// <summary>
/// Used when DoCopy cannot create a queued directory.
/// </summary>
internal class CreationFailError : XError {
	private XItemInfo itemInfo;

	public override string Message {
		get {
			System.Text.StringBuilder stringBuilder = new
				System.Text.StringBuilder(MessageStart);
			stringBuilder.Append("Impossible de créer le ");
			// The kind word comes from the runtime type; an item that is neither XFileInfo nor
			// XDirectoryInfo gets no word.
			if (itemInfo is XFileInfo) {
				stringBuilder.Append("fichier ");
			} else if (itemInfo is XDirectoryInfo) {
				stringBuilder.Append("répertoire ");
			}

			stringBuilder.Append(itemInfo.FullPath);
			return stringBuilder.ToString();
		}
	}

	public override List<XItemInfo> InvolvedItems {
		get { return new List<XItemInfo> { itemInfo }; }
	}

	public CreationFailError(XItemInfo itemInfo, ErrorLevel errorLevel) {
		this.itemInfo = itemInfo;
		ErrorLevel = errorLevel;
	}
}

/// <summary>
/// Despite the error type, DoCopy records it at Information level to log a successful deletion.
/// </summary>
internal class DeletionError : XError {
	private XItemInfo itemInfo;

	public override string Message {
		get {
			System.Text.StringBuilder stringBuilder = new
				System.Text.StringBuilder(MessageStart);
			stringBuilder.Append("Le ");
			if (itemInfo is XFileInfo) {
				stringBuilder.Append("fichier ");
			} else if (itemInfo is XDirectoryInfo) {
				stringBuilder.Append("répertoire ");
			}

			stringBuilder.Append(itemInfo.FullPath);
			stringBuilder.Append(" a été effacé");
			return stringBuilder.ToString();
		}
	}

	public override List<XItemInfo> InvolvedItems {
		get { return new List<XItemInfo> { itemInfo }; }
	}

	public DeletionError(XItemInfo itemInfo, ErrorLevel errorLevel) {
		this.itemInfo = itemInfo;
		ErrorLevel = errorLevel;
	}
}

/// <summary>
/// Recorded at Warning level when a delete returns false; DoCopy keeps going.
/// </summary>
internal class DeletionFailError : XError {
	private XItemInfo itemInfo;

	public override string Message {
		get {
			System.Text.StringBuilder stringBuilder = new
				System.Text.StringBuilder(MessageStart);
			stringBuilder.Append("Impossible d'effacer le ");
			if (itemInfo is XFileInfo) {
				stringBuilder.Append("fichier ");
			} else if (itemInfo is XDirectoryInfo) {
				stringBuilder.Append("répertoire ");
			}

			stringBuilder.Append(itemInfo.FullPath);
			return stringBuilder.ToString();
		}
	}

	public override List<XItemInfo> InvolvedItems {
		get { return new List<XItemInfo> { itemInfo }; }
	}

	public DeletionFailError(XItemInfo itemInfo, ErrorLevel errorLevel) {
		this.itemInfo = itemInfo;
		ErrorLevel = errorLevel;
	}
}

internal class DirectoryInfoFactory {
	public static XDirectoryInfo GetDirectoryInfo(string path) {
		if (new Regex("^http://").IsMatch(path)) {
			return null;
		}

		return new LocalDirectoryInfo(path);
	}
}

/// <summary>
/// Records, per application, which owner a dossier was extracted by, plus the list of extracted
/// files.
/// </summary>
public class DossierExtraitNG {
	private string codeDossier;
	private Dictionary<ApplicationExtractible, string> proprietaires;
	private List<FichierExtraitNG> fichiers;
	private bool extractionNouvelleGeneration = true;

	/// <summary>
	/// This constructor leaves proprietaires unset, unlike the public one.
	/// </summary>
	private DossierExtraitNG() { }

	public DossierExtraitNG(string code) {
		proprietaires =
			new Dictionary<ApplicationExtractible, string>();
		codeDossier = code;
	}

	public string CodeDossier => codeDossier;

	public bool ExtractionNouvelleGeneration {
		get => extractionNouvelleGeneration;
		set => extractionNouvelleGeneration = value;
	}

	/// <summary>
	/// Created on first access, so it never returns null.
	/// </summary>
	public List<FichierExtraitNG> Fichiers =>
		fichiers ?? (fichiers = new List<FichierExtraitNG>());

	/// <summary>
	/// Returns each distinct non-null owner once, in dictionary enumeration order; owners stored as
	/// null are skipped.
	/// </summary>
	public List<string> Proprietaires() {
		List<string> result = new List<string>();
		foreach (KeyValuePair<ApplicationExtractible, string> proprietaire
		 in proprietaires) {
			if (proprietaire.Value != null &&
			    !result.Contains(proprietaire.Value)) {
				result.Add(proprietaire.Value);
			}
		}

		return result;
	}

	/// <summary>
	/// Gives null both for an unknown application and for one explicitly stored with a null owner.
	/// </summary>
	public string ProprietaireDe(
		ApplicationExtractible application) {
		string value = null;
		bool found =
			proprietaires.TryGetValue(application,
				out value);
		string result;
		if (found) {
			result = value;
		} else {
			result = null;
		}

		return result;
	}

	/// <summary>
	/// Treats a null owner the same as no entry, so Extraire(app, null) marks that application as
	/// not extracted.
	/// </summary>
	public bool EstExtraite(ApplicationExtractible application) {
		return ProprietaireDe(application) != null;
	}

	/// <summary>
	/// Assigns one owner to seven applications, replacing any owner already set for them.
	/// </summary>
	public void ToutExtraire(string proprietaire) {
		Extraire(ApplicationExtractible.ApplicationBudget, proprietaire);
		Extraire(ApplicationExtractible.ApplicationCompta, proprietaire);
		Extraire(ApplicationExtractible.ApplicationConseil, proprietaire);
		Extraire(ApplicationExtractible.ApplicationDp, proprietaire);
		Extraire(ApplicationExtractible.ApplicationImmo, proprietaire);
		Extraire(ApplicationExtractible.ApplicationPaye,
			proprietaire);
		Extraire(ApplicationExtractible.ApplicationRevision,
			proprietaire);
	}

	/// <summary>
	/// Indexer assignment overwrites any previous owner instead of throwing on a duplicate key.
	/// </summary>
	public void Extraire(ApplicationExtractible applicationExtractible,
		string proprietaire) {
		proprietaires[applicationExtractible] = proprietaire;
	}
}

/// <summary>
/// One extracted-file record stored as a pipe-separated line.
/// </summary>
public class FichierExtraitNG {
	private string nomCentral;
	private string nomLocal;
	private string serialNumber;
	private string machineName;
	private string dateExtraction;
	private string collaborateur;

	public string NomCentral {
		get => nomCentral;
		set => nomCentral = value;
	}

	public string NomLocal {
		get => nomLocal;
		set => nomLocal = value;
	}

	public string SerialNumber {
		get => serialNumber;
		set => serialNumber = value;
	}

	public string MachineName {
		get => machineName;
		set => machineName = value;
	}

	public string DateExtraction {
		get => dateExtraction;
		set => dateExtraction = value;
	}

	public string Collaborateur {
		get => collaborateur;
		set => collaborateur = value;
	}

	/// <summary>
	/// Writes five fields separated by '|' and ends the line; Collaborateur is not written, so it
	/// does not survive a write and parse cycle.
	/// </summary>
	public void WriteTo(StreamWriter writer) {
		writer.Write(NomCentral);
		writer.Write('|');
		writer.Write(NomLocal);
		writer.Write('|');
		writer.Write(SerialNumber);
		writer.Write('|');
		writer.Write(MachineName);
		writer.Write('|');
		writer.WriteLine(DateExtraction);
	}

	/// <summary>
	/// Returns null unless the line splits into exactly five fields, so a value that itself
	/// contains '|' makes the line unreadable.
	/// </summary>
	public static FichierExtraitNG ParseLine(string line) {
		string[] fields = line.Split('|');
		if (fields.Length != 5) {
			return null;
		}

		// A null field written by WriteTo comes back as an empty string here.
		return new FichierExtraitNG {
			NomCentral = fields[0],
			NomLocal = fields[1],
			SerialNumber = fields[2],
			MachineName = fields[3],
			DateExtraction = fields[4]
		};
	}

	public FichierExtraitNG() { }
}

internal class FileInfoFactory {
	public static XFileInfo GetFileInfo(string path) {
		if (new Regex("^http://").IsMatch(path)) {
			return null;
		}

		return new LocalFileInfo(path);
	}
}

/// <summary>
/// Describes a failed unlock, naming the application only when one was given.
/// </summary>
internal class ImpossibleUnlockError : XError {
	private CalneLia.Kernel.Model.Dossier.Dossier dossier;

	private XDirectoryInfo serverDirectoryInfo;

	private XDirectoryInfo laptopDirectoryInfo;

	private string nomApplication;

	public override string Message {
		get {
			System.Text.StringBuilder stringBuilder = new
				System.Text.StringBuilder(MessageStart);
			// A null or empty application name selects the dossier-only message.
			if (!string.IsNullOrEmpty(nomApplication)) {
				stringBuilder.Append(
					string.Format(
						"Impossible de déverrouiller l'application {0} du dossier {1}",
						nomApplication, dossier.NomDossier()));
			} else {
				stringBuilder.Append(string.Format(
					"Impossible de déverrouiller le dossier {0}",
					dossier.NomDossier()));
			}

			return stringBuilder.ToString();
		}
	}

	public override List<XItemInfo> InvolvedItems {
		get {
			return new List<XItemInfo>
				{ serverDirectoryInfo, laptopDirectoryInfo };
		}
	}

	public ImpossibleUnlockError(
		CalneLia.Kernel.Model.Dossier.Dossier dossier,
		XDirectoryInfo serverDirectoryInfo,
		XDirectoryInfo laptopDirectoryInfo, string nomApplication,
		ErrorLevel errorLevel) {
		this.dossier = dossier;
		this.nomApplication = nomApplication;
		this.serverDirectoryInfo = serverDirectoryInfo;
		this.laptopDirectoryInfo = laptopDirectoryInfo;
		ErrorLevel = errorLevel;
	}
}

/// <summary>
/// Same shape as ImpossibleUnlockError but reports an internal lock failure; the dossier name is
/// fetched each time Message is read.
/// </summary>
internal class InconsistantLockError : XError {
	private CalneLia.Kernel.Model.Dossier.Dossier dossier;

	private XDirectoryInfo serverDirectoryInfo;

	private XDirectoryInfo laptopDirectoryInfo;

	private string nomApplication;

	public override string Message {
		get {
			System.Text.StringBuilder stringBuilder = new
				System.Text.StringBuilder(MessageStart);
			if (!string.IsNullOrEmpty(nomApplication)) {
				stringBuilder.Append(
					string.Format(
						"Défaillance interne dans la gestion du verrou de l'application {0} du dossier {1}",
						nomApplication, dossier.NomDossier()));
			} else {
				stringBuilder.Append(string.Format(
					"Défaillance interne dans la gestion du verrou du dossier {0}",
					dossier.NomDossier()));
			}

			return stringBuilder.ToString();
		}
	}

	public override List<XItemInfo> InvolvedItems {
		get {
			return new List<XItemInfo>
				{ serverDirectoryInfo, laptopDirectoryInfo };
		}
	}

	public InconsistantLockError(
		CalneLia.Kernel.Model.Dossier.Dossier dossier,
		XDirectoryInfo serverDirectoryInfo,
		XDirectoryInfo laptopDirectoryInfo, string nomApplication,
		ErrorLevel errorLevel) {
		this.dossier = dossier;
		this.nomApplication = nomApplication;
		this.serverDirectoryInfo = serverDirectoryInfo;
		this.laptopDirectoryInfo = laptopDirectoryInfo;
		ErrorLevel = errorLevel;
	}
}
