/*
 * Holds the record of one mission, keyed by the uuid passed to the constructor: its grade and
 * previous grade, rewards, counts, room, difficulty, time limit, resources, teachers and teacher's
 * pets. Grades are kept as integer codes, written through Config.Mission.gradeToInt and read back
 * through intToGrade, with -1 meaning no grade yet. It derives from Storage and is created with
 * new, so the key and uuid are set in the constructor.
 */
using System.Collections.Generic;

public class MissionStorage : Storage {
    private string uuid;
    /// <summary>
    /// -1 means the mission has no grade yet; IsDone tests for it.
    /// </summary>
    private int store_grade = -1;
    private int store_oldGrade = -1;
    private float store_remainingTime = 0;
    private int store_detentionPoints = 0;
    private int store_money = 0;
    private int store_xp = 0;
    private int store_chapter = 0;
    private int store_passedEmployer = 0;
    private int store_notPassedEmployer = 0;
    private int store_replayCounter = 0;
    private Config.Mission.types type;
    private Config.Room.uuids room;
    private Config.Mission.difficulty difficulty;
    private int timeLimit;
    private Dictionary<string, int> store_resources = new Dictionary<string, int>();
    private Dictionary<Config.MapEditor.teacherTypes, Config.TeacherSkills.uuids> teachers;
    private List<Config.MapEditor.teacherPetTypes> teachersPets;

    public MissionStorage(string uuid) {
        // The collections are created and the uuid set before Initialize, which receives that
        // uuid.
        storageKey = "Mission";
        this.teachers = new Dictionary<Config.MapEditor.teacherTypes, Config.TeacherSkills.uuids>();
        this.teachersPets = new List<Config.MapEditor.teacherPetTypes>();
        SetUuid(uuid);
        Initialize(this.uuid);
    }

    private void SetUuid(string uuid) {
        this.uuid = uuid;
    }

    public void SetGrade(Config.Mission.grades grade) {
        store_grade = Config.Mission.gradeToInt[grade];
    }

    public void SetOldGrade(Config.Mission.grades grade) {
        store_oldGrade = Config.Mission.gradeToInt[grade];
    }

    public void SetDetentionPoints(int detentionPoints) {
        store_detentionPoints = detentionPoints;
    }

    public void SetRemainingTime(float remainingTime) {
        store_remainingTime = remainingTime;
    }

    public void SetType(Config.Mission.types type) {
        this.type = type;
    }

    public void SetRoom(Config.Room.uuids room) {
        this.room = room;
    }

    public void SetDifficulty(Config.Mission.difficulty difficulty) {
        this.difficulty = difficulty;
    }

    public void SetTimeLimit(int timeLimit) {
        this.timeLimit = timeLimit;
    }

    public void SetMoney(int money) {
        store_money = money;
    }

    public void SetXP(int xp) {
        store_xp = xp;
    }

    public void SetChapter(int chapter) {
        store_chapter = chapter;
    }

    public void AddTeacher(Config.MapEditor.teacherTypes teacher, Config.TeacherSkills.uuids skill) {
        // Dictionary.Add throws ArgumentException if the same teacher type is added twice.
        teachers.Add(teacher, skill);
    }

    public void SetResources(Dictionary<string, int> resources) {
        // Keeps the caller's dictionary itself, so later changes to it show here.
        store_resources = resources;
    }

    public void SetPassedEmployer(int amount) {
        store_passedEmployer = amount;
    }

    public void SetNotPassedEmployer(int amount) {
        store_notPassedEmployer = amount;
    }

    public void AddTeachersPet(Config.MapEditor.teacherPetTypes teachersPet) {
        teachersPets.Add(teachersPet);
    }

    public string GetUuid() {
        return uuid;
    }

    public Config.Mission.grades GetGrade() {
        return Config.Mission.intToGrade[store_grade];
    }

    public Config.Mission.grades GetOldGrade() {
        return Config.Mission.intToGrade[store_oldGrade];
    }

    public int GetDetentionPoints() {
        return store_detentionPoints;
    }

    public float GetRemainingTime() {
        return store_remainingTime;
    }

    public Config.Mission.types GetMissionType() {
        return type;
    }

    public Dictionary<string, int> GetResources() {
        return store_resources;
    }

    public Config.Room.uuids GetRoom() {
        return room;
    }

    public Config.Mission.difficulty GetDifficulty() {
        return difficulty;
    }

    public int GetIntDifficulty() {
        // Translates the difficulty into a number through the config table.
        return Config.Mission.difficultyLevel[difficulty];
    }

    public int GetTimeLimit() {
        return timeLimit;
    }

    public Dictionary<Config.MapEditor.teacherTypes, Config.TeacherSkills.uuids> GetTeachers() {
        return teachers;
    }

    public List<Config.MapEditor.teacherPetTypes> GetTeachersPets() {
        return teachersPets;
    }

    public bool IsDone() {
        // Reset writes 0, not -1, so a reset mission still reports done.
        return store_grade != -1;
    }

    public bool IsGradeImproved() {
        // Compares the integer codes, so a higher code counts as better; an old grade still at -1
        // is beaten by any code of 0 or more.
        if (store_grade > store_oldGrade) {
            return true;
        } else {
            return false;
        }
    }

    public int GetMoney() {
        return store_money;
    }

    public int GetExperiencePoints() {
        return store_xp;
    }

    public int GetChapter() {
        return store_chapter;
    }

    public int GetPassedEmployerAmount() {
        return store_passedEmployer;
    }

    public int GetNotPassedEmployerAmount() {
        return store_notPassedEmployer;
    }

    public void Reset() {
        // Only grade, remaining time and detention points are reset; rewards, counts, setup and
        // the replay counter are kept.
        store_grade = 0;
        store_remainingTime = 0;
        store_detentionPoints = 0;
    }
    public void AddReplayCounter()
    {
        // Nothing in this class lowers the counter.
        store_replayCounter++;
    }
    public int GetReplayCounter()
    {
        return store_replayCounter;
    }
}
