using UnityEngine;
using System.Collections.Generic;

public class ForCamera : MonoBehaviour
{
    //Distance from hero model
    private float distance = 7, height = 1.5f;
    //Maximum distance
    private float maxDictance = 10;
    //Minimum distance
    private float minDictance = 2.5f;
    //Lower limit height
    private float minHeight = 0.2f;
    //Upper height limit
    private float maxHeight = 5;
    //Sensitivity to touch
    private float sensitivityTouch = 0.45f;
    //Camera sensitivity to mouse movement
    private float sensitivity = 2;
    //Camera movement speed
    private float cameraSpeed = 8f;
    private float cameraZoomSpeed = 3;
    //An angle for movement by a finger
    private const float fingerAngle = 60;
    //Identifier of joystick
    private int joystickFingerId = -1;
    //Whether the camera collides with the ground or a wall
    public bool didHitGround, didHitWall;
    //Angular speed of rotation of camera
    private float angularMaxSpeed = 55;

    //smooth damp shot camera - second argument,
    // speed rotation  camera follow hero third argument.
    private float heightSmoothLag = 0.3f;
    private float snapSmoothLag = 0.2f;
    private float snapMaxSpeed = 1000;

    //camera smooth of views from above
    private float clampHeadPositionScreenSpace = 0.75f;

    //Camera lock while turning
    private float lockCameraTimeout = 0.2f;
    private Transform cameraTransform;
    private Transform _target;
    private Vector3 headOffset = Vector3.zero;
    private Vector3 centerOffset = Vector3.zero;
    private float targetHeight = 100000f;
    CameraTrigger cameraTriger;
    HeroInit heroInit;
    //The dependence of the height of camera on sensitivity
    private float sensitivityTouchY;
    //Current angle of a turn of camera
    private float currentAngle;

    private void Awake()
    {
        //Calculation of auxiliary variables
        sensitivityTouchY = sensitivityTouch / 50f;
        lastKnownDistance = distance;
        lastKnownHeight = height;

        if (!cameraTransform && Camera.main)
        {
            cameraTransform = Camera.main.transform;
        }
        if (!cameraTransform)
        {
            enabled = false;
        }
        _target = transform;
        if (_target)
        {
            controller = _target.GetComponent<HeroController>();
        }
        if (controller)
        {
            CharacterController characterController = (CharacterController)_target.collider;
            centerOffset = characterController.bounds.center - _target.position;
            headOffset = centerOffset;
            headOffset.y = characterController.bounds.max.y - _target.position.y;
        }
        rectholder = new GUIRectHolder();
        if (cameraTransform)
        {
            Cut(_target, centerOffset);
        }
        if (controller)
        {
            cameraTriger = Camera.main.transform.GetComponentInChildren<CameraTrigger>();
            heroInit = transform.GetComponent<HeroInit>();
        }
    }

    private void DebugDrawStuff()
    {
        Debug.DrawLine(_target.position, _target.position + headOffset);
    }

    private float AngleDistance(float a, float b)
    {
        a = Mathf.Repeat(a, 360);
        b = Mathf.Repeat(b, 360);
        return Mathf.Abs(Mathf.DeltaAngle(a, b));
    }

    private void Apply(Transform dummyTarget, Vector3 dummyCenter)
    {
        targetCenter = _target.position + centerOffset;
        targetHead = _target.position + headOffset;
        float yB = _target.eulerAngles.y;
        currentAngle = cameraTransform.eulerAngles.y;
        float wantedAngle = yB;
        //Select the joystick identifier
        if (controller && controller.jstick != null)
        {
            joystickFingerId = controller.jstick.fingerId;
        }
        //Check the touch count
        switch (Input.touchCount)
        {
            //If touched once
            case 1:
                //Get a touch
                touch = Input.touches[0];
                //If the panel is not affected
                if (!rectholder.CheckTouchOnRect(touch.position))
                {
                    //If touch moves
                    if (touch.phase == TouchPhase.Moved && joystickFingerId == -1)
                    {
                        currentAngle = cameraTransform.eulerAngles.y + touch.deltaPosition.x * sensitivityTouch;
                        //Apply rotation of camera
                        cameraTransform.eulerAngles = new Vector3(cameraTransform.eulerAngles.x,
                                                                              currentAngle,
                                                                              cameraTransform.eulerAngles.z);
                        //If the finger moved up
                        if (touch.deltaPosition.y > 0)
                        {
                            //bring it
                            if (height > minHeight)
                            {
                                height = height - touch.deltaPosition.y * sensitivityTouchY;
                                lastKnownHeight = height;
                            }
                        }
                        //Otherwise distance
                        else
                        {
                            if (height < maxHeight)
                            {
                                height = height - touch.deltaPosition.y * sensitivityTouchY;
                                lastKnownHeight = height;
                            }
                        }
                        //Check on the object collision
                        if (cameraTriger != null)
                        {
                            cameraTriger.ZoomActive();
                        }
                    }
                    //Otherwise
                    else if (touch.phase == TouchPhase.Ended && joystickFingerId == -1)
                    {
                        //RayHit mechanics
                        RayHitFunction(touch.position);
                    }
                }
                break;
            //If touched twice
            case 2:
                //Get two touches
                touch = Input.touches[0];
                touch1 = Input.touches[1];
                //Similar machanika for two touches
                if (joystickFingerId == -1)
                {
                    if (!rectholder.CheckTouchOnRect(touch.position) && !rectholder.CheckTouchOnRect(touch1.position))
                    {
                        //Calculation of distance between touches
                        float newDist = (touch1.position - touch.position).magnitude;
                        float oldDist = (touch1.position - touch1.deltaPosition - (touch.position - touch.deltaPosition)).magnitude;
                        //Move closer to the distance
                        if ((newDist - oldDist) > 0 && distance > minDictance)
                        {
                            distance -= cameraSpeed * Time.deltaTime;
                            lastKnownDistance = distance;
                        }
                        //Otherwise move away
                        if ((newDist - oldDist) < 0 && distance < maxDictance)
                        {
                            distance += cameraSpeed * Time.deltaTime;
                            lastKnownDistance = distance;
                        }
                        //Check on the object collision
                        if (cameraTriger != null)
                        {
                            cameraTriger.ZoomActive();
                        }
                    }
                    //Otherwise the first touch affects the panel
                    else if (rectholder.CheckTouchOnRect(touch.position))
                    {
                        //If the second finger moves
                        if (touch1.phase == TouchPhase.Moved)
                        {
                            //Apply rotation of camera
                            currentAngle = cameraTransform.eulerAngles.y + touch1.deltaPosition.x * sensitivityTouch;
                            cameraTransform.eulerAngles = new Vector3(cameraTransform.eulerAngles.x,
                                                                                  currentAngle,
                                                                                  cameraTransform.eulerAngles.z);
                            //Change height and distance
                            //Move up
                            if (touch1.deltaPosition.y > 0)
                            {
                                if (height > minHeight)
                                {
                                    height = height - touch1.deltaPosition.y * sensitivityTouchY;
                                    lastKnownHeight = height;
                                }
                            }
                            //Otherwise move down
                            else
                            {
                                if (height < maxHeight)
                                {
                                    height = height - touch1.deltaPosition.y * sensitivityTouchY;
                                    lastKnownHeight = height;
                                }
                            }
                            //Check on the object collision
                            if (cameraTriger != null)
                            {
                                cameraTriger.ZoomActive();
                            }
                        }
                        //Otherwise RayHit mchanika
                        else if (touch1.phase == TouchPhase.Ended)
                        {
                            RayHitFunction(touch1.position);
                        }
                    }
                    //Otherwise the second touch affects the panel
                    else if (rectholder.CheckTouchOnRect(touch1.position))
                    {
                        //If the first finger moves
                        if (touch.phase == TouchPhase.Moved)
                        {
                            //Apply rotation of camera
                            currentAngle = cameraTransform.eulerAngles.y + touch.deltaPosition.x * sensitivityTouch;
                            cameraTransform.eulerAngles = new Vector3(cameraTransform.eulerAngles.x,
                                                                                  currentAngle,
                                                                                  cameraTransform.eulerAngles.z);
                            //Change height and distance
                            //Move up
                            if (touch.deltaPosition.y > 0)
                            {
                                if (height > minHeight)
                                {
                                    height = height - touch.deltaPosition.y * sensitivityTouchY;
                                    lastKnownHeight = height;
                                }
                            }
                            //Otherwise move down
                            else
                            {
                                if (height < maxHeight)
                                {
                                    height = height - touch.deltaPosition.y * sensitivityTouchY;
                                    lastKnownHeight = height;
                                }
                            }
                            //Check on the object collision
                            if (cameraTriger != null)
                            {
                                cameraTriger.ZoomActive();
                            }
                        }
                        //Otherwise RayHit mchanika
                        else if (touch.phase == TouchPhase.Ended)
                        {
                            RayHitFunction(touch.position);
                        }
                    }
                }
                //Otherwise the first touch affects the panel
                else if (rectholder.CheckTouchOnRect(touch.position))
                {
                    //If the second finger moves
                    if (touch1.phase == TouchPhase.Moved)
                    {
                        //Apply rotation of camera
                        currentAngle = cameraTransform.eulerAngles.y + touch1.deltaPosition.x * sensitivityTouch;
                        cameraTransform.eulerAngles = new Vector3(cameraTransform.eulerAngles.x,
                                                                              currentAngle,
                                                                              cameraTransform.eulerAngles.z);
                        //Change height and distance
                        //Move up
                        if (touch1.deltaPosition.y > 0)
                        {
                            if (height > minHeight)
                            {
                                height = height - touch1.deltaPosition.y * sensitivityTouchY;
                                lastKnownHeight = height;
                            }
                        }
                        //Otherwise move down
                        else
                        {
                            if (height < maxHeight)
                            {
                                height = height - touch1.deltaPosition.y * sensitivityTouchY;
                                lastKnownHeight = height;
                            }
                        }
                        //Check on the object collision
                        if (cameraTriger != null)
                        {
                            cameraTriger.ZoomActive();
                        }
                    }
                    //Otherwise RayHit mchanika
                    else if (touch1.phase == TouchPhase.Ended)
                    {
                        RayHitFunction(touch1.position);
                    }
                }
                //Otherwise the second touch affects the panel
                else if (rectholder.CheckTouchOnRect(touch1.position))
                {
                    //If the first finger moves
                    if (touch.phase == TouchPhase.Moved)
                    {
                        //Apply rotation of camera
                        currentAngle = cameraTransform.eulerAngles.y + touch.deltaPosition.x * sensitivityTouch;
                        cameraTransform.eulerAngles = new Vector3(cameraTransform.eulerAngles.x,
                                                                              currentAngle,
                                                                              cameraTransform.eulerAngles.z);
                        //Change height and distance
                        //Move up
                        if (touch.deltaPosition.y > 0)
                        {
                            if (height > minHeight)
                            {
                                height = height - touch.deltaPosition.y * sensitivityTouchY;
                                lastKnownHeight = height;
                            }
                        }
                        //Otherwise move down
                        else
                        {
                            if (height < maxHeight)
                            {
                                height = height - touch.deltaPosition.y * sensitivityTouchY;
                                lastKnownHeight = height;
                            }
                        }
                        //Check on the object collision
                        if (cameraTriger != null)
                        {
                            cameraTriger.ZoomActive();
                        }
                    }
                    //Otherwise RayHit mchanika
                    else if (touch.phase == TouchPhase.Ended)
                    {
                        RayHitFunction(touch.position);
                    }
                }
                //Otherwise neither touch affects the panel
                else if (!rectholder.CheckTouchOnRect(touch.position) && !rectholder.CheckTouchOnRect(touch1.position))
                {
                    //If the first finger moves
                    if (touch.phase == TouchPhase.Moved)
                    {
                        //Apply rotation of camera
                        currentAngle = cameraTransform.eulerAngles.y + touch.deltaPosition.x * sensitivityTouch;
                        cameraTransform.eulerAngles = new Vector3(cameraTransform.eulerAngles.x,
                                                                              currentAngle,
                                                                              cameraTransform.eulerAngles.z);
                        //Change height and distance
                        //Move up
                        if (touch.deltaPosition.y > 0)
                        {
                            if (height > minHeight)
                            {
                                height = height - touch.deltaPosition.y * sensitivityTouchY;
                                lastKnownHeight = height;
                            }
                        }
                        //Otherwise move down
                        else
                        {
                            if (height < maxHeight)
                            {
                                height = height - touch.deltaPosition.y * sensitivityTouchY;
                                lastKnownHeight = height;
                            }
                        }
                        //Check on the object collision
                        if (cameraTriger != null)
                        {
                            cameraTriger.ZoomActive();
                        }
                    }
                    //Otherwise the second finger moves
                    else if (touch1.phase == TouchPhase.Moved)
                    {
                        //Apply rotation of camera
                        currentAngle = cameraTransform.eulerAngles.y + touch1.deltaPosition.x * sensitivityTouch;
                        cameraTransform.eulerAngles = new Vector3(cameraTransform.eulerAngles.x,
                                                                              currentAngle,
                                                                              cameraTransform.eulerAngles.z);
                        //Change height and distance
                        //Move up
                        if (touch1.deltaPosition.y > 0)
                        {
                            if (height > minHeight)
                            {
                                height = height - touch1.deltaPosition.y * sensitivityTouchY;
                                lastKnownHeight = height;
                            }
                        }
                        //Otherwise move down
                        else
                        {
                            if (height < maxHeight)
                            {
                                height = height - touch1.deltaPosition.y * sensitivityTouchY;
                                lastKnownHeight = height;
                            }
                        }
                        //Check on the object collision
                        if (cameraTriger != null)
                        {
                            cameraTriger.ZoomActive();
                        }
                    }
                }
                break;
        }
        //Check for a collision of the camera with object
        if (didHitGround)
        {
            if (height < 12)
            {
                if (cameraTriger != null)
                {
                    heightInProcess = true;
                    height = height + cameraZoomSpeed * Time.deltaTime;
                    cameraTriger.ZoomActive();
                }
            }
            else if (heightInProcess)
            {
                heightInProcess = false;
                height = lastKnownHeight;
                didHitGround = false;
            }
        }
        else if (height != lastKnownHeight)
        {
            if (height > lastKnownHeight)
            {
                if (cameraTriger != null && cameraTriger.childHitTeren == false)
                {
                    heightInProcess = true;
                    height = height - cameraZoomSpeed * Time.deltaTime;
                    cameraTriger.ZoomActive();
                }
            }
            else
            {
                if (heightInProcess)
                {
                    if (cameraTriger != null)
                    {
                        heightInProcess = false;
                        height = lastKnownHeight;
                        cameraTriger.ZoomActive();
                    }
                }
            }
        }

        //Check for a collision of the camera with object
        if (didHitWall)
        {
            //The minimum distance
            if (distance > minDictance)
            {
                if (cameraTriger != null)
                {
                    distanceInProcess = true;
                    distance = distance - 2 * cameraZoomSpeed * Time.deltaTime;
                    cameraTriger.ZoomActive();
                }
            }
            else
            {
                if (distanceInProcess)
                {
                    distanceInProcess = false;
                    distance = minDictance;
                }
            }
        }
        else if (distance != lastKnownDistance)
        {
            if (distance < lastKnownDistance)
            {
                if (cameraTriger != null && cameraTriger.childHitWall == false)
                {
                    distanceInProcess = true;
                    distance = distance + 2 * cameraZoomSpeed * Time.deltaTime;
                    cameraTriger.ZoomActive();
                }
            }
            else
            {
                if (distanceInProcess)
                {
                    distanceInProcess = false;
                    distance = lastKnownDistance;
                }
            }
        }
        
        //Автокамера
        if (autoCamera)
        {
            //If the battle has begun
            if (fightStart)
            {
                wantedAngle = wantedAngle + fingerAngle;
            }
            //If the camera selected by a target
            if (snap)
            {
                //Finish it
                if (AngleDistance(currentAngle, yB) < 3)
                {
                    snap = false;
                }
                //chase it
                currentAngle = Mathf.SmoothDampAngle(currentAngle, wantedAngle, ref angleVelocity, snapSmoothLag, snapMaxSpeed);
            }
            //Otherwise camera chases a hero
            else
            {
                //If the hero just turned
                if (controller.GetLockCameraTimer() < lockCameraTimeout)
                {
                    wantedAngle = currentAngle;
                }
                //If the hero moves backwards, turn the camera around
                if (AngleDistance(currentAngle, wantedAngle) > 160 && controller.IsMovingBackwards())
                {
                    wantedAngle += 180;
                }

                //chase it
                currentAngle = Mathf.SmoothDampAngle(currentAngle, wantedAngle, ref angleVelocity, heightSmoothLag, angularMaxSpeed);
            }
        }

        //Calculation of target height
        targetHeight = targetCenter.y + height;

        float currentHeight = cameraTransform.position.y;


        //Smooth camera movement by height
        currentHeight = Mathf.SmoothDamp(currentHeight, targetHeight, ref heightVelocity, heightSmoothLag);

        Quaternion currentRotation = Quaternion.Euler(0, currentAngle, 0);

        //Place from entre of a hero
        cameraTransform.position = targetCenter;
        //Add a distance the hero model
        cameraTransform.position += currentRotation * Vector3.back * distance;
        cameraTransform.position = new Vector3(cameraTransform.position.x,
                                                           currentHeight,
                                                           cameraTransform.position.z);

        //Chaise a hero regardless of a distance changement
        SetUpRotation(targetCenter, targetHead);
    }

    //Properties
    public void SetLastKnownHeight(float now)
    {
        this.lastKnownHeight = now;
    }

    public float GetLastKnownHeight()
    {
        return lastKnownHeight;
    }

    public void SetLastKnownDistance(float now)
    {
        this.lastKnownDistance = now;
    }

    public float GetLastKnownDistance()
    {
        return lastKnownDistance;
    }

    //Camera movement
    private void LateUpdate()
    {
        Apply(transform, Vector3.zero);
    }

    //Cameracmovement to a start point
    private void Cut(Transform dummyTarget, Vector3 dummyCenter)
    {
        float oldHeightSmooth = heightSmoothLag;
        float oldSnapMaxSpeed = snapMaxSpeed;
        float oldSnapSmooth = snapSmoothLag;

        snapMaxSpeed = 10000;
        snapSmoothLag = 0.001f;
        heightSmoothLag = 0.001f;

        snap = true;
        Apply(transform, Vector3.zero);

        heightSmoothLag = oldHeightSmooth;
        snapMaxSpeed = oldSnapMaxSpeed;
        snapSmoothLag = oldSnapSmooth;
    }

    //Sets the camera directly at a hero
    private void SetUpRotation(Vector3 centerPos, Vector3 headPos)
    {
        Vector3 cameraPos = cameraTransform.position;
        Vector3 offsetToCenter = centerPos - cameraPos;
        Quaternion yRotation = Quaternion.LookRotation(new Vector3(offsetToCenter.x, 0, offsetToCenter.z));
        Vector3 relativeOffset = Vector3.forward * distance + Vector3.down * height;
        cameraTransform.rotation = yRotation * Quaternion.LookRotation(relativeOffset);

        Ray centerRay = cameraTransform.camera.ViewportPointToRay(new Vector3(.5f, .5f, 1));
        Ray topRay = cameraTransform.camera.ViewportPointToRay(new Vector3(.5f, clampHeadPositionScreenSpace, 1));

        Vector3 centerRayPos = centerRay.GetPoint(distance);
        Vector3 topRayPos = topRay.GetPoint(distance);

        float centerToTopAngle = Vector3.Angle(centerRay.direction, topRay.direction);

        float heightToAngle = centerToTopAngle / (centerRayPos.y - topRayPos.y);

        float extraLookAngle = heightToAngle * (centerRayPos.y - centerPos.y);
        if (extraLookAngle < centerToTopAngle)
        {
            extraLookAngle = 0;
        }
        else
        {
            extraLookAngle = extraLookAngle - centerToTopAngle;
            cameraTransform.rotation *= Quaternion.Euler(-extraLookAngle, 0, 0);
        }
    }


    public Vector3 GetCenterOffset()
    {
        return centerOffset;
    }

    public void SetCollisionWithGround(bool hitGround)
    {
        this.didHitGround = hitGround;
    }

    public void SetCollisionWithWall(bool hitWall)
    {
        this.didHitWall = hitWall;
    }

    //Mechanism RayHit
    private void RayHitFunction(Vector3 position)
    {
        //The layer for RayHit selection
        int layerMask = 1 << 9;
        //Reverse mask to ignore hero maps
        layerMask = ~layerMask;
        //Create a variable with the information about the reject
        RaycastHit hit;
        //Ccreate ray
        Ray ray = Camera.main.ScreenPointToRay(position);
        //Determine the touch and this object is an enemy
        if (Physics.Raycast(ray, out hit, 800, layerMask))
        {
            //Check for object tag
            switch (hit.transform.root.tag)
            {
                //If a enemy
                case "Enemy":
                    //Updated the list of attackers by a enemy
                    heroInit.UpdateListOfEnemiesFromTouch(hit.transform.root.gameObject);
                    //Clear the target one on another direction thrue the enemy
                    controller.TargetOnEnemy(hit.transform, hit.point);
                    break;
                //If a neutral NPC
                case "NPC":
                    //Select it as a target
                    controller.SetTarget(hit.transform);
                    controller.SetAutoAttackMove(true);
                    break;
                //If a bonus
                case "Collectable":
                    //Select it as a target
                    if (hit.transform.tag == "Target")
                    {
                        controller.SetTargetForBonus(hit.transform.gameObject);
                        controller.TargetOnEnemy(hit.transform, hit.point);
                    }
                    else if (hit.transform.GetComponent<CurCollect>() != null)
                    {
                        if (hit.transform.GetComponent<CurCollect>().Type == "Bonus")
                        {
                            hit.transform.GetComponent<BonusHandler>().SetVisible();
                        }
                        else if (hit.transform.GetComponent<CurCollect>().Type == "RememberTask")
                        {
                            hit.transform.GetComponent<RememberTask>().SetVisible();
                        }
                        else if (hit.transform.GetComponent<CurCollect>().Type == "ThunderTrigger")
                        {
                            hit.transform.GetComponent<BonusHandler>().SetVisible();
                        }

                    }
                    break;
            }
        }
    }

    public void SetAutoCamera(bool setCamera)
    {
        autoCamera = setCamera;
    }

    public bool GetAutoCamera()
    {
        return autoCamera;
    }

    public void SetFightStart(bool setFight)
    {
        fightStart = setFight;
    }

    public void SetDistance(float dist)
    {
        distance = dist;
    }

    public void SetHeight(float hi)
    {
        height = hi;
    }

    public float GetDistance()
    {
        return distance;
    }

    public float GetHeight()
    {
        return height;
    }

    //Additional
    private Vector3 targetCenter;
    private Vector3 targetHead;
    private Vector3 startMause;
    private float heightVelocity;
    private float angleVelocity;
    private bool snap;
    //Link to the unit control script
    private HeroController controller;
    private GUIRectHolder rectholder;
    //Auto Camera
    private bool autoCamera;
    //Battle state for changing camera depends on the battle state
    private bool fightStart;
    //Last known distance
    private float lastKnownDistance;
    //last known height
    private float lastKnownHeight;
    //The height of work
    private bool heightInProcess;
    //Distance processed
    private bool distanceInProcess;
    //touch
    private Touch touch;
    //second touch
    private Touch touch1;
    private static Dictionary<string, int> fo;
    //Property GUIRectHolder
    public GUIRectHolder Rectholder { get { return rectholder; } }
}

public class GUIRectHolder
{
    private List<Rect> guiRetHolder = new List<Rect>();

    //Add rectangle object of the panel
    public void AddRect(Rect pos)
    {
        if (!guiRetHolder.Contains(pos))
            guiRetHolder.Add(pos);
    }

    //Remove rectangle object of the panel
    public void RemoveRect(Rect pos)
    {
        if (guiRetHolder.Contains(pos))
            guiRetHolder.Remove(pos);
    }

    //Chech on touch got the Rect zone
    public bool CheckTouchOnRect(Vector2 touchPos)
    {
        bool checkTouch = false;
        float newTouchPosY = Screen.height - touchPos.y;
        touchPos.y = newTouchPosY;
        foreach (var rect in guiRetHolder)
            if (rect.Contains(touchPos))
            {
                checkTouch = true;
            }
        return checkTouch;
    }

}
