/// <summary>
/// Holds a hero's four stats exactly as the constructor receives them; only defense is an integer.
/// </summary>
public class Hero {
    public float attack;
    public int defense;
    public float speed;
    public float luck;

    public Hero(float attackArg, int defenseArg, float speedArg, float luckArg) {
        attack = attackArg;
        defense = defenseArg;
        speed = speedArg;
        luck = luckArg;
    }
}
