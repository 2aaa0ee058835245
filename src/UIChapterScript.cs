/*
 * Fills the chapter headline, average grade and mission progress labels once in Start from the
 * current chapter's stored progress.
 */
using UnityEngine;

public class UIChapterScript : CCMonoBehaviour
{
	public UILabel chapterProgressLabel;
	public UILabel chapterGradeLabel;
	private UILabel chapterTitleLabel;

	private void Start ()
	{
		string chapterHeadline = LanguageManager.Instance.GetText ("Story:Chapter" + ProgressStorage.Instance.GetChapter () + "Headline");
		chapterTitleLabel = GetComponent<UILabel> ();
		chapterTitleLabel.text = chapterHeadline;
			
		// Grade
		string grade = string.Empty;
		// Without a successful mission in the chapter the grade reads n/a; otherwise APlus shows
		// as A+ and other grades as their enum name.
		if (ProgressStorage.Instance.GetSuccessfullMissionsChapter() == 0) {
			grade = "n/a";
		} else {
			Config.Mission.grades gradeEnum = ProgressManager.Instance.GetChapterGrade (ProgressStorage.Instance.GetChapter ());
			if (gradeEnum == Config.Mission.grades.APlus) {
				grade = "A+";
			} else {
				grade = gradeEnum.ToString ();
			}
		}
		chapterGradeLabel.text = LanguageManager.Instance.GetText ("Misc:GradeAverage") + grade + string.Empty;
			
		// Progress
		int current = ProgressStorage.Instance.GetSuccessfullMissionsChapter ();
		// Progress reads successful missions over the chapter's required count, e.g. 3/8.
		int fullCount = Config.Progress.missionCountChapterFinished [ProgressStorage.Instance.GetChapter ()];
		chapterProgressLabel.text = LanguageManager.Instance.GetText ("Misc:PlayedMission") + current.ToString () + "/" + fullCount.ToString () + string.Empty;
	}	
}
